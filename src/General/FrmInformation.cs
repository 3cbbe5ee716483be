/*
 * Edits the company record through bound editors. Load reads every company row into a context held
 * for the form's lifetime and binds the context's local collection, so edits go straight to
 * tracked entities. Save commits the pending edits, requires Name1 and Address1, writes through
 * the same context, then stores the first local company in the shared information before closing.
 */
using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Forms;
using NorbeRia.Data;
using NorbeRia.Properties;
using NorbeRia.Tools;

namespace NorbeRia.General
{
    public partial class FrmInformation : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// The context that loads the entities also saves them, so it must live as long as the
        /// form.
        /// </summary>
        DbContext _ctx;

        public FrmInformation()
        {
            InitializeComponent();
            MyStyles.ApplyFormStyle(this, false, false);
        }

        private void FrmInformation_Load(object sender, EventArgs e)
        {
            try
            {
                _ctx = new DbContext();
                // Loading fills Local, which tracks changes.
                System.Data.Entity.QueryableExtensions.Load(_ctx.company);
                BdgCompany.DataSource = _ctx.company.Local;
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }


        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Pushes typed text into the entity before the checks and the save.
                Validate();
                BdgCompany.EndEdit();

                if (string.IsNullOrEmpty(Name1TextEdit.Text))
                {
                    Name1TextEdit.ErrorText = Resources.Required_msg;
                    Name1TextEdit.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(Address1TextEdit.Text))
                {
                    Address1TextEdit.ErrorText = Resources.Required_msg;
                    Address1TextEdit.Focus();
                    return;
                }

                _ctx.SaveChanges();

                MyInformation.Info = _ctx.company.Local.First();

                Close();
            }
            catch (DbEntityValidationException ex)
            {
                // Wrapped to show the entity validation details in the logged message.
                var formatted = new FormattedDbEntityValidationException(ex);
                MyInformation.Msg.ShowErrorMessageWithLog(formatted, true);
            }
            catch (Exception ex)
            {
                MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
            }
        }
    }
}
