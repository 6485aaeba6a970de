using System;
using System.IO;
using System.Linq;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Std;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Core.Objects.Locking;
using Valvavel.Core.Persistence.Exceptions;
using Xunit;

namespace Tests
{
    [Collection("StandardSession")]
    public class CoreObjectsTests
    {
        [Fact]
        public void SessionStartsKernelAndContextOnNewDatabaseFile()
        {
            ISessionInstance session = StandardSession.Open();
            string file = session.Context.GetProviderInstance("Standard").DataSource;

            IAdministrationManager manager = session.GetManager<IAdministrationManager>();

            Assert.IsType<AdministrationManagerStd>(manager);
            Assert.Same(session, manager.Instance);
            Assert.Empty(manager.LoadAllCostCentres());
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void ManagerCreatesSavesLoadsChangesAndDeletesBusinessObject()
        {
            IAdministrationManager manager = StandardSession.Open().GetManager<IAdministrationManager>();
            ICostCentre created = manager.CreateCostCentre();
            created.Name = "Vertrieb";
            created.ShortName = "VT";
            manager.SaveCostCentre(created);

            ICostCentre loaded = manager.LoadCostCentreById(created.Id);
            Assert.Equal("Vertrieb", loaded.Name);
            loaded.Name = "Verkauf";
            manager.SaveCostCentre(loaded);
            Assert.Equal("Verkauf", manager.LoadCostCentreById(created.Id).Name);

            manager.DeleteCostCentre(manager.LoadCostCentreById(created.Id));
            Assert.Null(manager.LoadCostCentreById(created.Id));
        }

        [Fact]
        public void BrokenRuleStopsSaveWithItsMessage()
        {
            IAdministrationManager manager = StandardSession.Open().GetManager<IAdministrationManager>();
            ICostCentre first = manager.CreateCostCentre();
            first.Name = "Lager";
            first.ShortName = "LG";
            manager.SaveCostCentre(first);

            ICostCentre twin = manager.CreateCostCentre();
            twin.Name = "Lager";
            twin.ShortName = "L2";
            ArgumentException error = Assert.Throws<ArgumentException>(() => manager.SaveCostCentre(twin));

            Assert.Contains("'Lager' already exists", error.Message);
            Assert.Single(manager.LoadAllCostCentres());
        }

        [Fact]
        public void BusinessTransactionCommitsOnlyWhenCompleted()
        {
            IAdministrationManager manager = StandardSession.Open().GetManager<IAdministrationManager>();
            using (BusinessTransactionScope transaction = new BusinessTransactionScope())
            {
                ICostCentre kept = manager.CreateCostCentre();
                kept.Name = "Verwaltung";
                kept.ShortName = "VW";
                manager.SaveCostCentre(kept);
                transaction.Complete();
            }
            using (new BusinessTransactionScope())
            {
                ICostCentre centre = manager.CreateCostCentre();
                centre.Name = "Einkauf";
                centre.ShortName = "EK";
                manager.SaveCostCentre(centre);
                Assert.Equal(2, manager.LoadAllCostCentres().Count);
            }

            Assert.Equal("Verwaltung", manager.LoadAllCostCentres().Single().Name);
        }

        [Fact]
        public void PropertyStoreCancelDropsOnlyTheEdit()
        {
            CostCentre centre = (CostCentre)StandardSession.Open().GetManager<IAdministrationManager>().CreateCostCentre();
            centre.PropertyStoreIdPropertyName = "Id";
            PropertyStore store = new PropertyStore();
            store.SetPropertyGeneric(centre, "Memo", "first");
            store.Save(centre, centre.Id);
            store.SetPropertyGeneric(centre, "Memo", "second");
            store.Cancel(centre, centre.Id);

            Assert.Equal("first", store.GetPropertyGeneric<string>(centre, "Memo"));
        }

        [Fact]
        public void RefusedDeleteKeepsTheObjectsStoredProperties()
        {
            CostCentre centre = (CostCentre)StandardSession.Open().GetManager<IAdministrationManager>().CreateCostCentre();
            centre.PropertyStoreIdPropertyName = "Id";
            PropertyStore.Instance.SetPropertyGeneric(centre, "Memo", "kept");
            PropertyStore.Instance.Save(centre, centre.Id);
            centre.ApproveDeleteEvent += (sender, e) => e.Approval = Approval.NotApproved;
            centre.Delete();

            Assert.Equal("kept", PropertyStore.Instance.GetPropertyGeneric<string>(centre, "Memo"));
        }

        [Fact]
        public void LockHeldByOneUserBlocksAnother()
        {
            InProcEntityLockingManager locking = new InProcEntityLockingManager();
            LockHandle anna = new LockHandle("Company:1", "anna", "pc1", "Stammdaten");
            locking.Lock(anna);
            try
            {
                Assert.Throws<EntityLockedException>(() => locking.Lock(new LockHandle("Company:1", "bert", "pc2", "Stammdaten")));
                locking.Lock(new LockHandle("Company:1", "anna", "pc1", "Stammdaten"));
                locking.Unlock(anna);
            }
            finally
            {
                locking.Unlock(anna);
            }

            LockHandle bert = new LockHandle("Company:1", "bert", "pc2", "Stammdaten");
            locking.Lock(bert);
            locking.Unlock(bert);
        }
    }
}
