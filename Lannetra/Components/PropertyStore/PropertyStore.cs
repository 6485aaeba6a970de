/*
 * Serves named properties from one directory and keeps the Property objects it has loaded in a
 * cache keyed by name. A FileSystemWatcher reports changes to *.ps files; each event is queued by
 * file name, and one long-running consumer task, started on the first event, drains the queue to
 * load, drop or refresh cached properties and raise change events on the property and on the
 * store. Get, Create and GetOrCreate all go through LoadOrCreateProperty, which checks the name
 * and lets the PropertyCreator delegate passed in decide between loading and creating. The COM
 * methods turn plain arguments into values passed where a PropertyValue is expected and forward to
 * the managed interface.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Lannetra.Components.PropertyStore.COM;

namespace Lannetra.Components.PropertyStore
{
    public sealed class PropertyStore : global::Lannetra.Components.PropertyStore.IPropertyStore, IDisposable, Lannetra.Components.PropertyStore.COM.IPropertyStore
    {
        /// <summary>
        /// Shared by API calls and the consumer task; keys are property names, which equal the file
        /// names without their ".ps" extension.
        /// </summary>
        private readonly ConcurrentDictionary<string, Property> _properties = new ConcurrentDictionary<string, Property>();
        private readonly FileSystemWatcher _watcher = new FileSystemWatcher();
        /// <summary>
        /// Signalled after each enqueue; one wake-up drains everything pending, so several events
        /// that arrive between wake-ups are handled in a single pass.
        /// </summary>
        private readonly AutoResetEvent _wait = new AutoResetEvent(false);
        /// <summary>
        /// Holds only the latest change per name: if Created and then Changed arrive for "Volume"
        /// before a drain, only Changed is consumed.
        /// </summary>
        private readonly ConcurrentDictionary<string, WatcherChangeTypes> _pending = new ConcurrentDictionary<string, WatcherChangeTypes>();
        /// <summary>
        /// Stays null until the first file event, so a store that sees no changes never starts a
        /// consumer thread.
        /// </summary>
        private Task _task;
        private readonly string _name;
        private bool _disposed;

        internal PropertyStore(string name, string path)
        {
            _name = name;
            Initialize(path);
        }

        ~PropertyStore()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Setting the flag first turns the nested call that comes back through
                // PropertyStoreFactory.CloseInstance into a no-op.
                _disposed = true;
                if (disposing)
                {
                    // Only the explicit Dispose path releases the watcher and event. Once _wait is
                    // disposed, the consumer's WaitOne throws, and its empty catch ends the task.
                    _watcher.Dispose();
                    _wait.Dispose();
                }
                // Runs from both Dispose and the finalizer, so the factory's entry for this name
                // is removed either way.
                PropertyStoreFactory.CloseInstance(_name);
            }
        }

        private bool Initialize(string path)
        {
            lock (this)
            {
                // The watcher is configured only once, while its Path is still empty; a later call
                // changes nothing and returns false.
                if (string.IsNullOrEmpty(_watcher.Path))
                {
                    // The FileSystemWatcher Path setter throws ArgumentException for a directory
                    // that does not exist, which PropertyStoreFactory.CreateInstance catches.
                    _watcher.Path = path;
                    // FileName reports files being created, deleted and renamed, and LastWrite
                    // reports writes, limited to *.ps files directly in this directory.
                    _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                    _watcher.Filter = "*.ps";
                    // Starts at 16 KB; OnError grows it when the buffer overflows.
                    _watcher.InternalBufferSize = 16 * 1024;
                    _watcher.IncludeSubdirectories = false;
                    _watcher.Changed += OnChanged;
                    _watcher.Created += OnChanged;
                    _watcher.Deleted += OnChanged;
                    _watcher.Renamed += OnRenamed;
                    _watcher.Error += OnError;
                    _watcher.EnableRaisingEvents = true;
                    return true;
                }

                return false;
            }
        }

        private void NotifyConsumerTask(string key, WatcherChangeTypes changeType)
        {
            // A later change for the same name overwrites the earlier one rather than adding a
            // second entry.
            _pending.AddOrUpdate(key, changeType, (k, v) => changeType);
            // The lock makes sure that events raised at the same moment on several threads start
            // only one consumer task.
            lock (this)
            {
                if (_task == null)
                {
                    CreateConsumerTask();
                }
            }
            // The signal comes after the entry is stored, so the woken consumer always finds it.
            _wait.Set();
        }

        private void CreateConsumerTask()
        {
            // LongRunning gives the loop its own thread, because it blocks on WaitOne for as long
            // as the store lives.
            _task = Task.Factory.StartNew(() =>
            {
                try
                {
                    while (_wait.WaitOne())
                    {
                        // Enumerating a ConcurrentDictionary while others add to it does not
                        // throw. TryRemove makes each entry consumed once, and it uses the removed
                        // value, which is the latest change type, not the possibly older
                        // kvp.Value.
                        foreach (var kvp in _pending)
                        {
                            WatcherChangeTypes value;
                            if (_pending.TryRemove(kvp.Key, out value))
                            {
                                Consume(kvp.Key, value);
                            }
                        }
                    }
                }
                catch
                {
                }
            }, TaskCreationOptions.LongRunning);
        }

        private void Consume(string name, WatcherChangeTypes changeType)
        {
            try
            {
                Property property;
                // An uncached name is loaded only for Created or Changed; a Deleted event for a
                // name never loaded finds no property and raises nothing.
                if (!_properties.TryGetValue(name, out property))
                {
                    if (changeType == WatcherChangeTypes.Created || changeType == WatcherChangeTypes.Changed)
                    {
                        // Going through GetProperty runs the name check, so a file such as "my
                        // file.ps" throws there and is dropped by the catch below.
                        property = ((IPropertyStore) this).GetProperty(name) as Property;
                        if (property != null)
                        {
                            _properties.TryAdd(name, property);
                        }
                    }
                }

                if (property != null)
                {
                    if (changeType == WatcherChangeTypes.Deleted)
                    {
                        // The cached property is told it was deleted and then removed from the
                        // cache, so a later get loads it from disk again.
                        property.Delete(false);
                        Property dummy;
                        _properties.TryRemove(name, out dummy);
                    }

                    // Raised for every change type that reaches here, Deleted included.
                    PropertyChanged(property, changeType);
                }
            }
            catch (Exception)
            {
            }
        }

        private void PropertyChanged(Property property, WatcherChangeTypes changeType)
        {
            var args = new PropertyChangeEventArgs(this, property, changeType);
            // The property's own subscribers are notified before the store-level subscribers.
            property.PropertyChanged(args);
            PropertyChangedInternal.PropertyChanged(this, args);
        }

        private void OnChanged(object source, FileSystemEventArgs e)
        {
            // "Volume.ps" becomes the key "Volume", the same form used for cache keys and property
            // names.
            NotifyConsumerTask(Path.GetFileNameWithoutExtension(e.Name), e.ChangeType);
        }

        private void OnRenamed(object source, RenamedEventArgs e)
        {
        }

        private void OnError(object sender, ErrorEventArgs e)
        {
            try
            {
                // Doubles from 16 KB to 32 KB, 64 KB and then 128 KB; once the size passes 64 KB
                // it no longer grows.
                if (_watcher.InternalBufferSize <= 1024 * 64)
                {
                    _watcher.InternalBufferSize *= 2;
                }
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Callers pass exactly one of load and create; the name is checked before the lock is
        /// taken, so a bad name throws ArgumentException.
        /// </summary>
        private Property LoadOrCreateProperty(string name, PropertyValue value, Func<string, string, Property> load, Func<string, string, PropertyValue, Property> create)
        {
            PropertyName.Check(name);
            lock (this)
            {
                Property property;
                _properties.TryGetValue(name, out property);

                // A strict create fails with null when the name is already cached; GetOrCreate
                // returns the cached object instead.
                if (create == PropertyCreator.Create && property != null)
                {
                    return null;
                }

                if (property == null)
                {
                    // Both delegates get the watched directory, so properties are read from or
                    // written to the folder the watcher observes.
                    property = load != null ? load(_watcher.Path, name) : create(_watcher.Path, name, value);
                    if (property == null)
                    {
                        return null;
                    }

                    // Adding under the same lock that guards the lookup keeps two callers from
                    // caching two objects for one name.
                    if (_properties.TryAdd(name, property))
                    {
                        return property;
                    }

                    return null;
                }
                return property;
            }
        }

        private void CheckIfObjectIsDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().ToString());
            }
        }

        /// <summary>
        /// Private backing event; the explicit IPropertyStore.PropertyChanged accessors add and
        /// remove handlers on it.
        /// </summary>
        private event EventHandler<PropertyChangeEventArgs> PropertyChangedInternal;

        #region --- IPropertyStore implementation ---

        event EventHandler<PropertyChangeEventArgs> IPropertyStore.PropertyChanged
        {
            add { PropertyChangedInternal += value; }
            remove { PropertyChangedInternal -= value; }
        }

        string IPropertyStore.Name
        {
            get { return _name; }
        }

        IProperty IPropertyStore.GetProperty(string name)
        {
            // The Enum overloads skip this check because they forward to the string overloads,
            // which perform it.
            CheckIfObjectIsDisposed();
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            return LoadOrCreateProperty(name, null, PropertyCreator.Load, null);
        }

        IProperty IPropertyStore.GetProperty(Enum name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // An enum value becomes its member name, e.g. "Volume"; a combined flags value gives a
            // name such as "A, B", which the name check rejects.
            return ((IPropertyStore) this).GetProperty(name.ToString());
        }

        IProperty IPropertyStore.CreateProperty(string name, PropertyValue defaultValue)
        {
            CheckIfObjectIsDisposed();
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (defaultValue == null)
            {
                throw new ArgumentNullException("defaultValue");
            }
            return LoadOrCreateProperty(name, defaultValue, null, PropertyCreator.Create);
        }

        IProperty IPropertyStore.CreateProperty(Enum name, PropertyValue defaultValue)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            return ((IPropertyStore) this).CreateProperty(name.ToString(), defaultValue);
        }

        IProperty IPropertyStore.GetOrCreateProperty(string name, PropertyValue defaultValue)
        {
            CheckIfObjectIsDisposed();
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (defaultValue == null)
            {
                throw new ArgumentNullException("defaultValue");
            }
            return LoadOrCreateProperty(name, defaultValue, null, PropertyCreator.LoadOrCreate);
        }

        IProperty IPropertyStore.GetOrCreateProperty(Enum name, PropertyValue defaultValue)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            return ((IPropertyStore) this).GetOrCreateProperty(name.ToString(), defaultValue);
        }

        #endregion

        #region --- COM I/F ---

        string COM.IPropertyStore.Name
        {
            get { return _name; }
        }

        COM.IProperty COM.IPropertyStore.GetProperty(string name)
        {
            // Yields null if no property is returned or if it does not implement the COM
            // interface.
            return ((IPropertyStore) this).GetProperty(name) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateBooleanProperty(string name, bool value)
        {
            return ((IPropertyStore) this).CreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateBooleanProperty(string name, bool value)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateBooleanProperty2(string name, string path, bool value, string description, int expiredInSeconds)
        {
            // A non-positive expiry means no expiry; see TimeSpanFromSeconds.
            return ((IPropertyStore) this).CreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateBooleanProperty2(string name, string path, bool value, string description, int expiredInSeconds)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateIntProperty(string name, int value)
        {
            return ((IPropertyStore) this).CreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateIntProperty(string name, int value)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateIntProperty2(string name, string path, int value, string description, int expiredInSeconds)
        {
            return ((IPropertyStore) this).CreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateIntProperty2(string name, string path, int value, string description, int expiredInSeconds)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateStringProperty(string name, string value)
        {
            return ((IPropertyStore) this).CreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateStringProperty(string name, string value)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, value) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateStringProperty2(string name, string path, string value, string description, int expiredInSeconds)
        {
            return ((IPropertyStore) this).CreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateStringProperty2(string name, string path, string value, string description, int expiredInSeconds)
        {
            return ((IPropertyStore) this).GetOrCreateProperty(name, PropertyValue.Create(path, value, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateVersionProperty(string name, string value)
        {
            // The Version constructor throws for malformed text, including a single number such as
            // "1", since at least major and minor are required.
            var version = new Version(value);
            return ((IPropertyStore) this).CreateProperty(name, version) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateVersionProperty(string name, string value)
        {
            var version = new Version(value);
            return ((IPropertyStore) this).GetOrCreateProperty(name, version) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.CreateVersionProperty2(string name, string path, string value, string description, int expiredInSeconds)
        {
            var version = new Version(value);
            return ((IPropertyStore) this).CreateProperty(name, PropertyValue.Create(path, version, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        COM.IProperty COM.IPropertyStore.GetOrCreateVersionProperty2(string name, string path, string value, string description, int expiredInSeconds)
        {
            var version = new Version(value);
            return ((IPropertyStore) this).GetOrCreateProperty(name, PropertyValue.Create(path, version, description, TimeSpanFromSeconds(expiredInSeconds))) as COM.IProperty;
        }

        #endregion

        internal static TimeSpan? TimeSpanFromSeconds(int expiredInSeconds)
        {
            // For example, 30 gives a TimeSpan of 00:00:30, while 0 or -5 gives null.
            return expiredInSeconds > 0 ? TimeSpan.FromSeconds(expiredInSeconds) : (TimeSpan?) null;
        }
    }
}
