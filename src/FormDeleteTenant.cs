/*
 * Lets the user pick a tenant and delete it, either through the tenant object's own Delete or by
 * removing its objects one at a time over ODBC, an option the dialog only shows after a delete has
 * failed. Load fills the drop-down from the REST connection's tenant list, and Shown closes the
 * dialog at once when that list is empty. The Delete click confirms the choice and starts the
 * chosen delete on a worker task. It then blocks behind a modal splash that the task closes, and
 * finally reads the shared result field to close with OK or to re-enable the button. On the ODBC
 * path, one login stores the connection in a field that every removal step uses, and the steps run
 * in a fixed order that ends by deleting the tenant's own rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calranex.UnityConnection.OdbcSdk;
using Calranex.UnityConnection.RestFunctions;
using Calranex.Utility;

namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// The dialog ends with DialogResult OK only after a delete reports success; the Cancel button,
    /// or an empty tenant list, ends it with Cancel.
    /// </summary>
    public class FormDeleteTenant : Form
    {
        /// <summary>
        /// Shared by the click handler, which creates and shows it, and CloseSplash, which the
        /// worker task calls to end the modal wait.
        /// </summary>
        private FrmSplashScreen _splashScreen;
        /// <summary>
        /// Written by the worker task just before it closes the splash, and read by the click
        /// handler only after ShowDialog returns, so the handler sees this run's result.
        /// </summary>
        private WebCallResult _deleteResults;
        /// <summary>
        /// Assigned by LoginViaOdbc; every Remove method uses it directly, so none of them may run
        /// before a successful login.
        /// </summary>
        private UnityConnectionServerOdbcSdk _connectionOdbc;

        private IContainer components;
        private ComboBox comboBoxTenants;
        private Label label1;
        internal Button buttonCancel;
        internal Button buttonDelete;
        private Label label2;
        private CheckBox checkManualRemoveViaOdbc;

        public FormDeleteTenant()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the tenants through the current REST connection and loads them as objects into the
        /// drop-down, so the selected item can later be read back as a Tenant.
        /// </summary>
        private void FormDeleteTenant_Load(object sender, EventArgs e)
        {
            List<Tenant> oListTenants;

            // On a failed fetch the drop-down stays empty, because nothing has been added to it
            // yet, so Shown then reports that no tenants exist and closes the dialog.
            var results = Tenant.GetTenants(GlobalItems.CurrentConnectionServerRest, out oListTenants);
            if (!results.Success)
            {
                Logger.Log("(error) fetching tenants:" + results, true, true, false, false, true);

                return;
            }

            if (oListTenants.Count == 0)
            {
                comboBoxTenants.Items.Clear();
                return;
            }

            // Passed by ref because the helper takes the control that way; the items are the
            // Tenant objects themselves, not their display strings.
            ComboBoxHelper.FillDropDownWithObjects(ref comboBoxTenants, oListTenants);
        }

        /// <summary>
        /// Runs after Load, so an item count below one means either an empty tenant list or a
        /// failed fetch; the dialog then closes with Cancel before the user can act.
        /// </summary>
        private void FormDeleteTenant_Shown(object sender, EventArgs e)
        {
            if (comboBoxTenants.Items.Count < 1)
            {
                MessageBox.Show("There are no tenants defined in the database");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form is enough to close it; the explicit Close is kept
        /// as well.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The delete runs off the UI thread while ShowDialog on the splash keeps this handler
        /// waiting, so the code after the using block runs only once the worker has stored its
        /// result and closed the splash.
        /// </summary>
        private void ButtonDelete_Click(object sender, System.EventArgs e)
        {
            Tenant oTenant;

            // The prompt names the tenant by the drop-down text; any answer other than No goes on
            // to read the selection.
            if (MessageBox.Show("This will remove all objects associated with the tenant [" + comboBoxTenants.Text + "], including users!  Do you want to continue? Press yes to delete, press no to cancel.", "Confirm delete", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // Both a false return and a null tenant stop here with the same message, before
            // anything is logged or the button is disabled.
            var result = ComboBoxHelper.GetCurrentComboBoxSelection(comboBoxTenants, out oTenant);

            if (!result)
            {
                MessageBox.Show("Could not fetch tenant from combobox");
                return;
            }

            if (oTenant == null)
            {
                MessageBox.Show("Could not fetch tenant from combobox");
                return;
            }

            Logger.Log("Deleting tenant:" + comboBoxTenants.Text);

            // On success the form closes, so the button is turned back on only in the failure
            // branch below.
            buttonDelete.Enabled = false;
            // Created before the task starts, so CloseSplash always finds this run's splash.
            _splashScreen = new FrmSplashScreen();

            // The box is hidden when the form first opens, so the first attempt always goes
            // through Tenant.Delete; the ODBC path is only reachable after a failed attempt has
            // made the box visible.
            if (checkManualRemoveViaOdbc.Checked)
            {
                // DeleteTenantViaOdbc logs in and runs every removal step on this worker thread;
                // the splash is closed only after the result field has been assigned.
                Task.Factory.StartNew(() =>
                {
                    _deleteResults = DeleteTenantViaOdbc(oTenant);
                    CloseSplash();
                });
            }
            else
            {
                Task.Factory.StartNew(() =>
                {
                    _deleteResults = oTenant.Delete();
                    CloseSplash();
                });
            }

            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes the splash once the modal loop ends.
            using (_splashScreen)
            {
                _splashScreen.SplashLabelText = "  Removing...";
                // Blocks this handler, while keeping the UI responsive, until CloseSplash closes
                // the splash from the worker.
                _splashScreen.ShowDialog(this);
            }

            // On the ODBC path the result reports success whenever login worked, so individual
            // step failures only show up through the logged error and warning counts checked here.
            if (checkManualRemoveViaOdbc.Checked && (Logger.ErrorCount > 0 || Logger.WarningCount > 0))
            {
                Logger.Log("(error) One or more errors or warnings were logged manually removing the tenant using ODBC - check the log file for details.  The log canned be opened from the File menu.", true, true, false, false, true);
            }

            // Reached after either path; a failed result keeps the dialog open so the user can try
            // again.
            if (!_deleteResults.Success)
            {
                Logger.Log("(error) failed deleting tenant:" + _deleteResults, true, true, false, false, true);
                buttonDelete.Enabled = true;
                // Revealing the ODBC option here is what makes the manual removal path selectable
                // for the next click.
                checkManualRemoveViaOdbc.Visible = true;
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds a fresh ODBC connection from the server name and credentials of the current REST
        /// connection and converts the outcome into a WebCallResult. The result starts as
        /// successful and is flipped only when the database login fails or throws.
        /// </summary>
        private WebCallResult LoginViaOdbc()
        {
            var oResult = new WebCallResult { Success = true };
            _connectionOdbc = new UnityConnectionServerOdbcSdk("Tenant Manager", null);
            var dbResult = new DbFetchResult();

            // An exception from the login is turned into a failed fetch result, so callers only
            // ever see a WebCallResult and never an exception.
            try
            {
                dbResult = _connectionOdbc.LoginDatabaseBlocking(GlobalItems.CurrentConnectionServerRest.ServerName,
                    GlobalItems.CurrentConnectionServerRest.LoginName, GlobalItems.CurrentConnectionServerRest.LoginPw);
            }
            catch (Exception ex)
            {
                dbResult.Successful = false;
                dbResult.ErrorDetails = "Failed logging into server via ODBC:" + ex;
            }

            // Whether it came from a returned result or a caught exception, a failed login sets
            // Success false and carries the details in ErrorText.
            if (!dbResult.Successful)
            {
                oResult.Success = false;
                oResult.ErrorText = "Failed logging into server via ODBC:" + dbResult.ErrorDetails;
            }

            return oResult;
        }

        /// <summary>
        /// Runs the removal steps in sequence on the shared connection. Each step logs its own
        /// failures and never stops the sequence, so the returned result reflects only the login.
        /// For example, a run where every csp call fails still returns Success true, and only the
        /// logged counts show the problem.
        /// </summary>
        private WebCallResult DeleteTenantViaOdbc(Tenant oTenant)
        {
            Logger.Log("Removing tenant via ODBC manually:" + oTenant);
            var oResult = LoginViaOdbc();

            // Without a login, _connectionOdbc holds a connection that never logged in, so no
            // removal step is attempted.
            if (!oResult.Success)
            {
                Logger.Log("(error) could not log into Connection server via ODBC:" + oResult);
                return oResult;
            }

            // Reset only after login succeeds, so the counts that ButtonDelete_Click checks after
            // the splash closes start fresh for the removal steps.
            Logger.ClearErrorAndWarningCounts();

            // Each step finds its targets either by the tenant's partition id or through tenant
            // attribute mapping rows. The steps that read the mapping table (COSes, routing rules,
            // partitions, search spaces and phone system) must run before RemoveTenantInfo, which
            // deletes those mapping rows; moved after it, they would find nothing to remove.
            RemoveUserTemplates(oTenant);
            RemoveHandlerTemplates(oTenant);
            RemoveDirectoryHandlers(oTenant);
            RemoveUsers(oTenant);
            RemoveCallHandlers(oTenant);
            RemoveInterviewers(oTenant);
            RemoveDistributionLists(oTenant);
            RemoveCOSes(oTenant);
            RemoveRoutingRules(oTenant);
            RemovePartitions(oTenant);
            RemoveSearchSpaces(oTenant);
            RemoveScheduleSets(oTenant);
            RemoveSchedules(oTenant);
            RemovePhoneSystem(oTenant);
            RemoveTenantInfo(oTenant);

            // This is the login result, unchanged by any of the removal steps.
            return oResult;
        }

        /// <summary>
        /// Looks up a replacement subscriber, then deletes each subscriber in the tenant's
        /// partition through a stored procedure that also receives that replacement id. Per-row
        /// failures are logged and the loop continues.
        /// </summary>
        private void RemoveUsers(Tenant oTenant)
        {
            Logger.Log("** Removing users for tenant: " + oTenant);

            //need object id of operator to reassign messages to
            var replacementUserObjectId = _connectionOdbc.GetSingleValueFromQuery("select objectid from vw_subscriber where alias=?", true, "", "operator");
            // Without the replacement id the whole user step is skipped, and the tenant's users
            // stay in place while the later steps still run.
            if (string.IsNullOrEmpty(replacementUserObjectId))
            {
                Logger.Log("(error) could not find 'operator' as a replacement user for deleting subscribers");
                return;
            }

            DataTable oDataTable;
            // The ? placeholder is filled by the trailing PartitionObjectId argument; only the
            // ObjectID column is selected, which is why each loop reads row[0].
            var results =
                _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_subscriber WHERE partitionobjectid=?",
                    out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching users for tenant:" + results);
                return;
            }

            // An empty result is a normal outcome, not an error, and no procedure is called.
            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No users found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} user instances", oDataTable.Rows.Count));

            // Each row starts a new command before adding its own parameters, so one row's
            // parameters are not reused for the next row.
            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_subscriberdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                _connectionOdbc.AddCommandParam("pReplacementSubscriberObjectId", DbParamType.Guid, replacementUserObjectId);
                results = _connectionOdbc.ExecuteProc();

                // A failure for one subscriber is logged and the loop goes on to the next, so one
                // bad row does not block the rest.
                if (!results.Successful)
                {
                    Logger.Log("(error) removing users:" + results);
                }
            }

            Logger.Log("Users removed");
        }

        /// <summary>
        /// Works like RemoveUsers: the replacement is the non-primary call handler whose display
        /// name matches, and the handlers removed are the tenant partition's rows in
        /// vw_callhandlernonprimary.
        /// </summary>
        private void RemoveCallHandlers(Tenant oTenant)
        {
            Logger.Log("** Removing call handlers for tenant: " + oTenant);

            //need object id of o handler to reassign msgs to
            var replacementHandlerObjectId = _connectionOdbc.GetSingleValueFromQuery("select objectid from vw_callhandlernonprimary where displayname=?", true, string.Empty, "Opening Greeting");
            // If no handler with that display name exists, no call handler is deleted for this
            // tenant and the sequence simply moves on.
            if (string.IsNullOrEmpty(replacementHandlerObjectId))
            {
                Logger.Log("(error) could not find 'Opening Greeting' as a replacement handler for deleting call handlers");
                return;
            }

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_callhandlernonprimary WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching call handlers for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No call handlers found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} call handler instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_callhandlerdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                _connectionOdbc.AddCommandParam("pReplacementCallHandlerObjectId", DbParamType.Guid, replacementHandlerObjectId);
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing call handlers:" + results);
                }

            }

            Logger.Log("Call handlers removed");
        }

        /// <summary>
        /// Unlike users and call handlers, interview handlers are deleted with only their own
        /// object id; there is no replacement lookup that could skip the step.
        /// </summary>
        private void RemoveInterviewers(Tenant oTenant)
        {
            Logger.Log("** Removing interview handlers for tenant: " + oTenant);

            DataTable oDataTable;

            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_interviewhandler WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching interview handlers for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No interview handlers found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} interview handlers instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_interviewhandlerdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing interview handlers:" + results);
                }

            }

            Logger.Log("Interview handlers removed");
        }

        /// <summary>
        /// Same pattern, with "System Directory Handler" as the replacement.
        /// </summary>
        private void RemoveDirectoryHandlers(Tenant oTenant)
        {
            Logger.Log("** Removing directory handlers for tenant: " + oTenant);
            var replacementHandlerObjectId = _connectionOdbc.GetSingleValueFromQuery("select objectid from vw_directoryhandler where displayname=?", true, "", "System Directory Handler");
            if (string.IsNullOrEmpty(replacementHandlerObjectId))
            {
                Logger.Log("(error) could not find 'System Directory Handler' as a replacement handler for deleting directory handlers");
                return;
            }

            // Runs before RemoveUsers in the sequence, and selects by the tenant's partition like
            // the other handler steps.
            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_directoryhandler WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching directory handlers for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No directory handlers found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} directory handlers instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_directoryhandlerdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                _connectionOdbc.AddCommandParam("pReplacementDirectoryHandlerObjectId", DbParamType.Guid, replacementHandlerObjectId);
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing directory handlers:" + results);
                }

            }

            Logger.Log("Directory handlers removed");
        }

        /// <summary>
        /// Selects by the tenant's own ObjectId, not the partition id, so this step does not depend
        /// on the partition still existing.
        /// </summary>
        private void RemoveScheduleSets(Tenant oTenant)
        {
            Logger.Log("** Removing schedule sets for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT objectid from vw_scheduleset WHERE tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching schedule sets for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No schedule sets found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} schedule set instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_schedulesetdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    // Per-row failures in this step are logged with a warning prefix, where the
                    // user and handler steps use an error prefix.
                    Logger.Log("(warning) removing schedule sets: " + results);
                }

            }

            Logger.Log("schedule sets removed");
        }

        /// <summary>
        /// Runs right after RemoveScheduleSets in the sequence and uses the same tenant-id filter
        /// and warning-only failure handling.
        /// </summary>
        private void RemoveSchedules(Tenant oTenant)
        {
            Logger.Log("** Removing schedules for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT objectid from vw_schedule WHERE tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching schedules for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No schedules found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} schedules instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_scheduledelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing schedules: " + results);
                }

            }

            Logger.Log("schedules removed");
        }

        /// <summary>
        /// First step of the ODBC sequence; templates are removed by partition with no replacement
        /// parameter.
        /// </summary>
        private void RemoveUserTemplates(Tenant oTenant)
        {
            Logger.Log("** Removing user templates for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_usertemplate WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching user templates for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No user templates found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} user template instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_usertemplatedelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing user template:" + results);
                }

            }

            Logger.Log("User templates removed");
        }

        /// <summary>
        /// Same pattern as RemoveUserTemplates, using the call handler template view and delete
        /// procedure.
        /// </summary>
        private void RemoveHandlerTemplates(Tenant oTenant)
        {
            Logger.Log("** Removing call handler templates for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_callhandlertemplate WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching call handler templates for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No call handler templates found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} call handler template instances", oDataTable.Rows.Count));
            
            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_callhandlertemplatedelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing call handler template:" + results);
                }

            }

            Logger.Log("Call handler templates removed");
        }

        /// <summary>
        /// Selects by the tenant's partition and deletes each list with only its object id; per-row
        /// failures are logged as errors.
        /// </summary>
        private void RemoveDistributionLists(Tenant oTenant)
        {
            Logger.Log("** Removing distribution lists for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT ObjectID from vw_distributionlist WHERE partitionobjectid=?",
                   out oDataTable, false, oTenant.PartitionObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching distribution lists for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No distribution lists found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} distribution lists instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_distributionlistdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(error) removing distribution lists:" + results);
                }

            }

            Logger.Log("Distribution lists removed");
        }

        /// <summary>
        /// Reads attributeobjectid from the tenant attribute mapping rows with attributetype 2, so
        /// it must run while those rows still exist, before RemoveTenantInfo.
        /// </summary>
        private void RemoveCOSes(Tenant oTenant)
        {
            Logger.Log("** Removing COSes for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT attributeobjectid from vw_tenantattributemapping WHERE attributetype=2 AND tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching COSes for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No COSes found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} COSes instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_cosdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing COSes:" + results);
                }

            }

            Logger.Log("COSes removed");
        }

        /// <summary>
        /// Finds the tenant's search space through its attribute mapping, then deletes every
        /// routing rule attached to that search space. It runs before RemoveSearchSpaces in the
        /// sequence.
        /// </summary>
        private void RemoveRoutingRules(Tenant oTenant)
        {
            Logger.Log("** Removing routing rules for tenant: " + oTenant);

            // Reads a single value, so when more than one mapping row has attributetype 5, only
            // one search space's rules are looked up here.
            var searchSpaceObjectId = _connectionOdbc.GetSingleValueFromQuery("SELECT attributeobjectid from vw_tenantattributemapping WHERE attributetype=5 AND tenantobjectid=?",
                    true, string.Empty, oTenant.ObjectId);
            // Without a search space id, the step is skipped and no routing rule is deleted.
            if (string.IsNullOrEmpty(searchSpaceObjectId))
            {
                Logger.Log("(error) could not find search space for tenant used for removing routing rules");
                return;
            }

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT objectid from vw_routingrule where searchspaceobjectid=?",
                   out oDataTable, false, searchSpaceObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching routing rules for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No routing rules found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} routing rules  instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_routingruledelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing routing rules: " + results);
                }

            }

            Logger.Log("Routing rules removed");
        }

        /// <summary>
        /// The mapping rows with attributetype 0 give the partition ids to delete; this runs after
        /// every step that selects by the tenant's PartitionObjectId.
        /// </summary>
        private void RemovePartitions(Tenant oTenant)
        {
            Logger.Log("** Removing partitions for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT attributeobjectid from vw_tenantattributemapping WHERE attributetype=0 AND tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching partitions for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No partitions found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} partitions instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_partitiondelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing partitions: " + results);
                }

            }

            Logger.Log("Partitions removed");
        }

        /// <summary>
        /// Uses the same mapping filter (attributetype 5) as the search space lookup in
        /// RemoveRoutingRules, but deletes every matching row instead of taking a single value.
        /// </summary>
        private void RemoveSearchSpaces(Tenant oTenant)
        {
            Logger.Log("** Removing search spaces for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT attributeobjectid from vw_tenantattributemapping WHERE attributetype=5 AND tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching search spaces for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No search spaces found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} search spaces instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_searchspacedelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing search spaces: " + results);
                }

            }

            Logger.Log("Search spaces removed");
        }

        /// <summary>
        /// Mapping rows with attributetype 1 supply the ids passed to csp_mediaswitchdelete; the
        /// tenant may map to several, and each is deleted in turn.
        /// </summary>
        private void RemovePhoneSystem(Tenant oTenant)
        {
            Logger.Log("** Removing phone system for tenant: " + oTenant);

            DataTable oDataTable;
            var results =
               _connectionOdbc.FillDataTableBlocking("SELECT attributeobjectid from vw_tenantattributemapping WHERE attributetype=1 AND tenantobjectid=?",
                   out oDataTable, false, oTenant.ObjectId);

            if (!results.Successful)
            {
                Logger.Log("(error) fetching phone system for tenant:" + results);
                return;
            }

            if (oDataTable == null || oDataTable.Rows.Count == 0)
            {
                Logger.Log("No phone system found for tenant");
                return;
            }

            Logger.Log(string.Format("Removing {0} phone system instances", oDataTable.Rows.Count));

            foreach (DataRow row in oDataTable.Rows)
            {
                _connectionOdbc.StartNewCommand("csp_mediaswitchdelete", true);
                _connectionOdbc.AddCommandParam("pObjectId", DbParamType.Guid, row[0].ToString());
                results = _connectionOdbc.ExecuteProc();

                if (!results.Successful)
                {
                    Logger.Log("(warning) removing phone system: " + results);
                }
            }

            Logger.Log("Phone system removed");
        }

        /// <summary>
        /// Last step: it deletes the tenant's mapping rows and then the tenant row itself with
        /// plain DELETE statements, rather than a stored procedure.
        /// </summary>
        private void RemoveTenantInfo(Tenant oTenant)
        {
            Logger.Log("** Removing tenant attributes for tenant: " + oTenant);

            var result =
                _connectionOdbc.ExecuteNonQuery(
                    "DELETE FROM tbl_TenantAttributeMapping WHERE tenantobjectid=?", oTenant.ObjectId);

            // A row count below one only logs a warning; the tenant row delete below still runs.
            if (result < 1)
            {
                Logger.Log("(warning) no row count returned from removing tenant attribute rows in tbl_tenantattributemapping");
            }

            // Run even when the mapping delete reported no rows, so the tenant row is attempted
            // whatever the first statement returned.
            result =
                _connectionOdbc.ExecuteNonQuery(
                    "DELETE FROM tbl_tenant WHERE objectid=?", oTenant.ObjectId);

            if (result < 1)
            {
                Logger.Log("(warning) no row count returned from removing tenant in tbl_tenant");
            }

            Logger.Log("Tenant attributes removed");
        }

        /// <summary>
        /// Called at the end of each worker task to end the splash's modal loop, which in turn lets
        /// ButtonDelete_Click go on to read _deleteResults.
        /// </summary>
        private void CloseSplash()
        {
            // A null splash means there is nothing to close.
            if (_splashScreen == null)
            {
                return;
            }

            // Called from the worker task, so Close is marshalled through this form, whose handle
            // exists, to the UI thread. The splash form may have no handle yet when the delete
            // ends first; the Close then runs once ShowDialog's loop has begun.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { _splashScreen.Close(); });
            }
            else
            {
                _splashScreen.Close();
            }
        }

        /// <summary>
        /// Standard form cleanup: disposes the designer container when disposing, then defers to
        /// the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog's controls. The ODBC check box starts hidden, buttonCancel carries
        /// DialogResult.Cancel, and the Load and Shown handlers are wired here, which is what runs
        /// the tenant fetch and the empty-list check.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDeleteTenant));
            this.comboBoxTenants = new ComboBox();
            this.label1 = new Label();
            this.buttonCancel = new Button();
            this.buttonDelete = new Button();
            this.label2 = new Label();
            this.checkManualRemoveViaOdbc = new CheckBox();
            this.SuspendLayout();
            // 
            // comboBoxTenants
            // 
            this.comboBoxTenants.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxTenants.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTenants.FormattingEnabled = true;
            this.comboBoxTenants.Location = new Point(12, 29);
            this.comboBoxTenants.Name = "comboBoxTenants";
            this.comboBoxTenants.Size = new Size(303, 21);
            this.comboBoxTenants.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(123, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select tenant to remove:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Image = Properties.Resources.x_24;
            this.buttonCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new Point(215, 143);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 30);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonDelete.Image = Properties.Resources.less_24;
            this.buttonDelete.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonDelete.Location = new Point(109, 143);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(100, 30);
            this.buttonDelete.TabIndex = 16;
            this.buttonDelete.Text = "&Delete";
            this.buttonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(9, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(306, 41);
            this.label2.TabIndex = 18;
            this.label2.Text = "WARNING! This removes all objects associated with a tenant, including users, call handlers and templates.";
            // 
            // checkManualRemoveViaOdbc
            // 
            this.checkManualRemoveViaOdbc.AutoSize = true;
            this.checkManualRemoveViaOdbc.Location = new Point(12, 107);
            this.checkManualRemoveViaOdbc.Name = "checkManualRemoveViaOdbc";
            this.checkManualRemoveViaOdbc.Size = new Size(216, 17);
            this.checkManualRemoveViaOdbc.TabIndex = 19;
            this.checkManualRemoveViaOdbc.Text = "Manually remove tenant items via ODBC";
            this.checkManualRemoveViaOdbc.UseVisualStyleBackColor = true;
            this.checkManualRemoveViaOdbc.Visible = false;
            // 
            // FormDeleteTenant
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(325, 185);
            this.Controls.Add(this.checkManualRemoveViaOdbc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxTenants);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormDeleteTenant";
            this.Text = "Delete Tenant";
            this.Load += new EventHandler(this.FormDeleteTenant_Load);
            this.Shown += new EventHandler(this.FormDeleteTenant_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
