namespace EBalanceData.Extensions
{
  using Lannetra.Components.ElsterInterfaces.V2;
  using Lannetra.Components.ElsterXmlLibrary.EBilanz;

  /// <summary>
  /// The E-Bilanz's Elster schema and its tax cases for a sending (the direct way of ElsterWrapper.SendData).
  /// </summary>
  public static class EBalanceCaseStatic
  {
    /// <summary>
    /// A new E-Bilanz envelope for the client with the given number of data blocks.
    /// </summary>
    public static void CreateSchemaInstance(IClientInfo clientInfo, int nutzdatenBlockCount, out IElsterSchema schema)
    {
      var elster = new Elster();
      elster.Init(clientInfo, nutzdatenBlockCount, null);
      schema = elster;
    }

    /// <summary>
    /// The case of an E-Bilanz data item; null for an item of another kind.
    /// </summary>
    public static IElsterCase CreateInstance(INutzdatenItem item)
    {
      var eBalance = item as EBilanzCType;
      return eBalance == null ? null : new EBalanceCase(eBalance);
    }

    /// <summary>
    /// One E-Bilanz handed to the sending.
    /// </summary>
    public class EBalanceCase : IElsterCase
    {
      public EBalanceCase(EBilanzCType data)
      {
        Data = data;
      }

      public EBilanzCType Data { get; private set; }
    }
  }
}
