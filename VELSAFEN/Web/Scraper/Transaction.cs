/*
 * Names a target operation, such as Balance, plus extra traced parameters.
 */
namespace VELSAFEN.Web.Scraper
{
  using System.Collections.Generic;


  public class Transaction
  {
    // Fields
    public List<ParameterInfo> AdditionalParameters;
    public string Name;
  }
}
