/*
 * One node of the tree that Menu builds: a fixed identifier, an optional MenuItem that is null for
 * placeholders, child nodes in DependingObjects and a back link in ParentSolverObject. Menu sets
 * the back link whenever it adds a node to a child list.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
  using System.Collections.Generic;

  public class SolverObject
  {
    public MenuItem MyMenuItem
    {
      get { return _myMenuItem; }
      set { _myMenuItem = value; }
    }

    public string Identifier
    {
      get { return _identifier; }
    }

    public SolverObject ParentSolverObject
    {
      get { return _parentSolverObject; }
      set { _parentSolverObject = value; }
    }
    public IList<SolverObject> DependingObjects
    {
      get { return _dependingObjects; }
    }

    public SolverObject(string identifier)
    {
      _identifier = identifier;
      _dependingObjects = new List<SolverObject>();
    }


    string _identifier;
    MenuItem _myMenuItem;
    SolverObject _parentSolverObject;
    IList<SolverObject> _dependingObjects;
  }
}
