/*
 * Arranges added menu items into a tree of SolverObject nodes, one node per caption, and keeps
 * Items as a flattened copy of that tree. Each Add places the item under its PositionMenuItem or,
 * when that is not given, under its ParentMenuItem, creating placeholder nodes for names not seen
 * yet. It then rebuilds Items depth-first from the root nodes in Parents. Because nodes are shared
 * by caption through MappingIdentifier, items may arrive before or after their parents.
 */
namespace Tallatix.ApplicationFrame.Infrastructure
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class Menu
  {
    private IList<MenuItem> _items;
    /// <summary>
    /// Maps a caption to its node; each name, whether it belongs to an item or to a referenced
    /// parent or position, has one node.
    /// </summary>
    private IDictionary<String, SolverObject> MappingIdentifier;
    /// <summary>
    /// Root nodes, which are the placeholders created for names not added yet; a node leaves this
    /// list once it is attached under another node.
    /// </summary>
    private IList<SolverObject> _parents;
    public IList<SolverObject> Parents 
    { 
      get
      {
        return _parents;
      }
    }

    public IList<MenuItem> Items
    {
      get { return _items; }
    }

    /// <summary>
    /// Rebuilds Items from scratch after each insertion, so the order follows the tree rather than
    /// the order of the calls.
    /// </summary>
    public void Add(MenuItem item)
    {
      UpdateInternalLists(item);
      Items.Clear();

      foreach(SolverObject soC in Parents)
      {
        RefreshItemsList(Items, soC); 
      }
    }

    /// <summary>
    /// Changes only the flattened Items list; the node tree keeps the item, and the next Add
    /// rebuilds Items from the tree.
    /// </summary>
    public void Remove(MenuItem item)
    {
      Items.Remove(item);
    }

    public Menu()
    {
      _items = new List<MenuItem>();
      _parents = new List<SolverObject>();
      MappingIdentifier = new Dictionary<string, SolverObject>();
    }

    /// <summary>
    /// Pre-order walk: a node's item comes before those of its children, and children keep their
    /// insertion order. Placeholder nodes without an item add nothing themselves, but their
    /// children are still visited.
    /// </summary>
    private void RefreshItemsList(IList<MenuItem> list, SolverObject soC)
    {
      // Wenn SolverObject ein MenuItem enthält: zur Liste hinzufügen
      if (soC.MyMenuItem != null)
        list.Add(soC.MyMenuItem);
      // Rekursion, wenn hat Nachfolger:
      foreach (SolverObject so in soC.DependingObjects)
      {
        RefreshItemsList(list, so);
      }
    }

    /// <summary>
    /// Example: adding "Open" with parent "File" creates node Open and a root placeholder File.
    /// Adding "File" with parent "Main" then gives File its item, creates root Main, attaches File
    /// to it and drops File from Parents, so Items becomes File, Open.
    /// </summary>
    private void UpdateInternalLists(MenuItem miC)
    {
      SolverObject identifier = MappingIdentifier.ContainsKey(miC.Caption) ? MappingIdentifier[miC.Caption] : null;
      if (identifier == null)
      {
        identifier = new SolverObject(miC.Caption);
        MappingIdentifier.Add(miC.Caption, identifier);
      }

      identifier.MyMenuItem = miC;

      // PositionMenuItem takes precedence: when it is set, ParentMenuItem is not consulted.
      SolverObject position = miC.PositionMenuItem != null && MappingIdentifier.ContainsKey(miC.PositionMenuItem) ? MappingIdentifier[miC.PositionMenuItem] : null;
      if (position == null)
      {
        if (!string.IsNullOrEmpty(miC.PositionMenuItem))
        {
          position = new SolverObject(miC.PositionMenuItem);

          MappingIdentifier.Add(miC.PositionMenuItem, position);
          position.DependingObjects.Add(identifier);
          identifier.ParentSolverObject = position;
          Parents.Add(position);
          if (Parents.Contains(identifier))
            Parents.Remove(identifier);
          return;
        }
      }
      else
      {
        if (identifier.ParentSolverObject != null)
          identifier.ParentSolverObject.DependingObjects.Remove(identifier);

        position.DependingObjects.Add(identifier);
        identifier.ParentSolverObject = position;
        if (Parents.Contains(identifier))
          Parents.Remove(identifier);
        return;
      }

      // ParentMenuItem goes straight into ContainsKey, so it must not be null here. If it is empty
      // and no position was given, the method throws after the item's node has already been
      // registered.
      SolverObject parent = MappingIdentifier.ContainsKey(miC.ParentMenuItem) ? MappingIdentifier[miC.ParentMenuItem] : null;
      if (parent == null)
      {
        if (!string.IsNullOrEmpty(miC.ParentMenuItem))
        {

          parent = new SolverObject(miC.ParentMenuItem);
          MappingIdentifier.Add(miC.ParentMenuItem, parent);

          identifier.ParentSolverObject = parent;
          parent.DependingObjects.Add(identifier);

          Parents.Add(parent);
          if (Parents.Contains(identifier))
            Parents.Remove(identifier);
          return;
        }
      }
      else
      {
        if (identifier.ParentSolverObject != null)
          identifier.ParentSolverObject.DependingObjects.Remove(identifier);

        parent.DependingObjects.Add(identifier);
        identifier.ParentSolverObject = parent;
        if (Parents.Contains(identifier))
          Parents.Remove(identifier);
        return;
      }
      throw new InvalidOperationException("Unknown Parents");
    }
  }
}
