using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using NorbeRia.Properties;
using static NorbeRia.Tools.MyTypes;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Row-level actions shared by the account and vehicle views: delete with confirmation and
    /// the "Refresh status" recomputation.
    /// </summary>
    public static class MyDb
    {
        /// <summary>MySQL/MariaDB ER_ROW_IS_REFERENCED_2: a foreign key still points at the row.</summary>
        private const int RowIsReferenced = 1451;

        public static bool DeleteAccount(Form owner, int id)
        {
            if (!MyFunctions.HavePrivilege(Privilege.AccountDelete)) return false;
            return Delete(owner, db =>
            {
                var row = db.account.FirstOrDefault(s => s.Id == id);
                if (row != null) db.account.Remove(row);
                return row != null;
            });
        }

        public static bool DeleteVehicle(Form owner, int id)
        {
            if (!MyFunctions.HavePrivilege(Privilege.VehicleDelete)) return false;
            return Delete(owner, db =>
            {
                var row = db.vehicle.FirstOrDefault(s => s.Id == id);
                if (row != null) db.vehicle.Remove(row);
                return row != null;
            });
        }

        /// <summary>
        /// Asks "are you sure", runs the removal and saves. A row still used by another table
        /// (error 1451 inside the DbUpdateException, e.g. a vehicle that has transactions) is
        /// reported as "cannot be deleted".
        /// True only when a row was deleted.
        /// </summary>
        private static bool Delete(Form owner, Func<DbContext, bool> remove)
        {
            if (MyInformation.Msg.ShowQuestionMessage(Resources.msg_AreYouSure, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = null;
            try
            {
                if (owner != null) handle = MyFunctions.ShowProgressPanel(owner);
                using (var db = new DbContext())
                {
                    if (!remove(db)) return false;
                    db.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex) when (IsRowReferenced(ex))
            {
                MyFunctions.CloseProgressPanel(handle);
                handle = null;
                MyInformation.Msg.ShowErrorMessage(Resources.msg_CannotBeDeleted);
                return false;
            }
            catch (Exception ex)
            {
                MyFunctions.CloseProgressPanel(handle);
                handle = null;
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
            finally
            {
                MyFunctions.CloseProgressPanel(handle);
            }
        }

        private static bool IsRowReferenced(Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
                if (e is MySqlException my && my.Number == RowIsReferenced) return true;
            return false;
        }

        /// <summary>
        /// Accounts: nothing in the schema ties an account to a vehicle or a transaction, so no
        /// account can be "in work"; every account that is not inactive becomes active (this
        /// clears a stale "in work" or a status of another kind). Inactive accounts stay inactive.
        /// </summary>
        public static bool CheckStatusAccount()
        {
            return Recompute(db =>
            {
                foreach (var a in db.account.ToList())
                    if (a.StatusId != (int)Status.AccountStatusInactive && a.StatusId != (int)Status.AccountStatusActive)
                        a.StatusId = (int)Status.AccountStatusActive;
            });
        }

        /// <summary>
        /// Vehicles: a vehicle with at least one transaction in progress (status 31) is "in
        /// work"; any other vehicle is active, unless it is inactive, which stays as it is.
        /// </summary>
        public static bool CheckStatusVehicle()
        {
            return Recompute(db =>
            {
                var progress = (int)Status.TransactionStatusProgress;
                var inWork = db.transaction.Where(s => s.StatusId == progress).Select(s => s.VehicleId).ToList();
                foreach (var v in db.vehicle.ToList())
                {
                    if (v.StatusId == (int)Status.VehicleStatusInactive) continue;
                    var status = inWork.Contains(v.Id) ? (int)Status.VehicleStatusInWork : (int)Status.VehicleStatusActive;
                    if (v.StatusId != status) v.StatusId = status;
                }
            });
        }

        /// <summary>Applies the changes and saves only the rows whose status moved.</summary>
        private static bool Recompute(Action<DbContext> apply)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (var db = new DbContext())
                {
                    apply(db);
                    db.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex);
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
