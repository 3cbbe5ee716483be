using System.Data.Entity;
using System.Linq;
using NorbeRia.Data;

namespace NorbeRia.List
{
	/// <summary>
	/// The account types (driver, worker): their names and colours are edited and saved as the
	/// statuses are. The ids are fixed (the code looks types up by them), so rows are neither added
	/// nor deleted here.
	/// </summary>
	public class FrmAccountType : FrmStatus
	{
		public FrmAccountType() : base("GvwAccountType", "Account types", typeof(account_type))
		{
		}

		protected override System.Collections.IList LoadRows()
		{
			Ctx.account_type.Load();
			return Ctx.account_type.Local.OrderBy(s => s.Id).ToList();
		}

		protected override void Saved()
		{
		}
	}
}
