using System;
using System.IO;
using System.Threading;
using Lannetra.Components.PropertyStore;
using Xunit;

namespace Tests
{
    public class PropertyStoreTests
    {
        [Fact]
        public void TwoStoresOnOneFolderShareValuesAndTheOtherSeesTheChange()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IPropertyStore a = PropertyStoreFactory.CreateInstance("storeA", dir);
            IPropertyStore b = PropertyStoreFactory.CreateInstance("storeB", dir);
            try
            {
                Assert.Null(PropertyStoreFactory.CreateInstance("storeA", dir));
                var seen = new ManualResetEventSlim();
                string changed = null;
                b.PropertyChanged += (s, e) => { changed = e.Property.Name; seen.Set(); };
                IProperty p = a.GetOrCreateProperty("Mandant", "leer");
                Assert.True(p.SetValue("Name", "Muster GmbH"));
                Assert.True(seen.Wait(10000));
                Assert.Equal("Mandant", changed);
                Assert.Equal("Muster GmbH", (string)b.GetProperty("Mandant").GetValue("Name"));
            }
            finally
            {
                a.Dispose();
                b.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExpiredValueReadsAsNullAndCanBeSetAgain()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IPropertyStore store = PropertyStoreFactory.CreateInstance("storeC", dir);
            try
            {
                IProperty p = store.GetOrCreateProperty("Sperre", false);
                Assert.True(p.SetValue(PropertyValue.Create(null, true, null, TimeSpan.FromMilliseconds(1))));
                Thread.Sleep(50);
                Assert.Null(p.GetValue());
                Assert.True(p.SetValue(null, true));
                Assert.True((bool)p.GetValue());
            }
            finally
            {
                store.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
