using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Buchhalter.Memo.ComWrapper
{
  /// <summary>
  /// Set of memo ids known to have a note or files. An enabled empty cache means no id exists, so
  /// only Load enables it and Clear disables it again.
  /// </summary>
  class MemoCaching : IDisposable
  {
    #region Private Members

    StringCollection _idList = new StringCollection();
    private bool _disposed;
    private bool _cachingEnabled;

    #endregion

    #region Public Interface
    // Implement IDisposable.
    // Do not make this method virtual.
    // A derived class should not be able to override this method.
    public void Dispose()
    {
      Dispose(true);
      // Suppress finalization.
      GC.SuppressFinalize(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    protected virtual void Dispose(bool disposing)
    {
      // Check to see if Dispose has already been called.
      if (!_disposed)
      {
        // Release all managed resources.
        if (disposing)
        {
          Clear();
        }

        // Set disposed to true.
        _disposed = true;
      }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    protected void CheckIfObjectIsDisposed()
    {
      // Check to see if Dispose has already been called.
      if (_disposed)
      {
        throw new ObjectDisposedException(GetType().ToString());
      }
    }

    public void Clear()
    {
      _idList.Clear();
      _cachingEnabled = false;

    }

    public bool IsEnabled()
    {
      return _cachingEnabled;
    }
    
    /// <summary>
    /// Replaces the whole set and enables the cache even for an empty list; always returns true.
    /// Ids are copied as given, so duplicates are kept and Delete removes one copy at a time.
    /// </summary>
    public bool Load(IList<string> idList)
    {
      Clear();
      foreach (string id in idList)
      {
        _idList.Add(id);

      }
      _cachingEnabled = true;

      return _cachingEnabled;
    }

    public bool Exists(string memoId)
    {
      // Lookup is case-sensitive.
      return _idList.Contains(memoId);
    }

    public void Add(string memoId)
    {
      if (!Exists(memoId))
      {
        _idList.Add(memoId);
      }
    }

    public void Delete(string memoId)
    {
      if (Exists(memoId))
      {
        _idList.Remove(memoId);
      }
    }

    /// <summary>
    /// The new id is added even when the old one was not cached.
    /// </summary>
    public void Move(string memoIdOld, string memoIdNew)
    {
      Delete(memoIdOld);
      Add(memoIdNew);
    }
    #endregion



  }
}
