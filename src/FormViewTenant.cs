/*
 * Shows one Unity Connection tenant's objects, one type at a time, in a single read-only grid that
 * thirteen tabs share, with paging. Picking a tenant runs RefreshView, which selects an
 * explorer-bar group and calls the group-change handler. That handler hides every tab but the one
 * whose key matches the group, clears the grid and passes the key to UpdateData, which maps it to
 * a TenantObjectType, stores it as the current type and calls that type's Update method with the
 * current page. Each Update method runs its REST fetch on a worker task while a modal splash
 * screen blocks the UI. On success it records the page, rewrites the paging label and buttons, and
 * binds the result to the grid with only chosen columns visible. The paging buttons, the
 * rows-per-page combo and the explorer bar's Refresh and Add items all route back through the same
 * Update methods, and a double-clicked row opens that object's CUCA page.
 */
using Calranex.UnityConnection.RestFunctions;
using Calranex.Utility;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Calranex.UnityConnection.TenantManager
{
    public partial class FormViewTenant : Form
    {
        /// <summary>
        /// Tenant chosen in comboBoxTenants. The Add forms receive it, and every Update method
        /// reads it, some through its own fetch methods and some for its Alias or
        /// PartitionObjectId.
        /// </summary>
        private Tenant _currentTenant;
        /// <summary>
        /// Lists of the page last fetched for each type. Each Update method fills its own list
        /// through the fetch's out parameter on the worker task, then binds it as the grid's
        /// DataSource.
        /// </summary>
        private List<CallHandler> _callHandlers;
        private List<UserBase> _users;
        private List<InterviewHandler> _interviewHandlers;
        private List<DirectoryHandler> _directoryHandlers;
        private List<DistributionList> _distributionLists;
        private List<CallHandlerTemplate> _callHandlerTemplates;
        private List<ClassOfService> _classOfServices;
        private List<RoutingRule> _routingRules;
        private List<Partition> _partitions;
        private List<PhoneSystem> _phoneSystems;
        private List<ScheduleSet> _schedules;
        private List<SearchSpace> _searchSpaces;
        private List<UserTemplate> _userTemplates;
        /// <summary>
        /// Page size passed to every fetch. The default 10 is also one of the rows-per-page items,
        /// and Load selects it.
        /// </summary>
        private int _rowsPerPage = 10;
        /// <summary>
        /// 1-based page number. An Update method assigns it only after a successful fetch, and the
        /// paging handlers step it and undo the step on failure.
        /// </summary>
        private int _currentPage;
        private int _currentTotalItems;
        /// <summary>
        /// Type shown in the grid, set by UpdateData. It is Unknown until the first tenant is
        /// chosen, when RefreshView switches it to Users.
        /// </summary>
        private TenantObjectType _currentlySelectedType = TenantObjectType.Unknown;
        /// <summary>
        /// Result of the last fetch. It is written on the worker task and read on the UI thread
        /// after the splash dialog closes, and the paging handlers check its Success to undo a page
        /// step.
        /// </summary>
        private WebCallResult _fetchResults;
        /// <summary>
        /// Splash form of the fetch in progress. Each Update method assigns it so that CloseSplash
        /// can close it from the worker task.
        /// </summary>
        private FrmSplashScreen _splashScreen;

        public FormViewTenant()
        {
            InitializeComponent();
        }

        private void FormViewTenant_Load(object sender, EventArgs e)
        {
            List<Tenant> tenants;
            // Requests the tenant list from the shared server connection, passing 0 and 250. On
            // failure the error is logged and the method returns with the tenant combo empty, so
            // FormViewTenant_Shown reports that there are no tenants and closes the form.
            WebCallResult result = Tenant.GetTenants(GlobalItems.CurrentConnectionServerRest, out tenants, 0, 250);
            if (!result.Success)
            {
                Logger.Log("(error) fetching tenants:" + result, true, true, false, false, true);
                return;
            }

            // With no tenants the combo is cleared and the rows-per-page combo is left unset, and
            // Shown closes the form right after.
            if (tenants.Count == 0)
            {
                comboBoxTenants.Items.Clear();
                return;
            }

            // Sorting with UnityDisplayObjectCompare before filling sets the order in which
            // tenants appear in the drop-down.
            tenants.Sort(new UnityDisplayObjectCompare());
            ComboBoxHelper.FillDropDownWithObjects(ref comboBoxTenants, tenants);
            // Setting Text on a DropDownList combo selects the matching item, here "10". The
            // SelectedIndexChanged event this raises returns at once because the value equals
            // _rowsPerPage, so no fetch runs before a tenant is chosen.
            comboRowsPerPage.Text = _rowsPerPage.ToString();
        }

        private void FormViewTenant_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so an empty tenant combo here covers both a failed tenant
            // fetch and a tenant list with no entries.
            if (comboBoxTenants.Items.Count < 1)
            {
                MessageBox.Show("There are no tenants to be viewed");
                Close();
            }
        }

        private void ComboBoxTenants_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The helper writes the selected tenant into _currentTenant, which every Update method
            // reads, so it has to be set before RefreshView starts a fetch.
            ComboBoxHelper.GetCurrentComboBoxSelection(comboBoxTenants, out _currentTenant);
            RefreshView();
        }

        private void UltraGridObjects_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Cancelling every cell activation keeps the grid out of its cells. Together with
            // CellClickAction.RowSelect from the designer, a click only selects the row.
            e.Cancel = true;
        }

        private void UltraGridObjects_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // UpdateGridDisplay hides the ObjectId column, but the column is still bound, so its
            // cell can be read here for any object type.
            string id = e.Row.Cells["ObjectId"].Value.ToString();

            // The Schedules tab lists schedule sets, but the CUCA link is built for a SCHEDULE
            // object. The set's members are therefore fetched and the first member's schedule id
            // replaces the set id. A failed fetch, or a set with no members, logs an error and
            // opens nothing.
            if (_currentlySelectedType == TenantObjectType.Schedules)
            {
                List<ScheduleSetMember> listScheduleSetMembers;
                WebCallResult result = ScheduleSet.GetSchedulesSetsMembers(GlobalItems.CurrentConnectionServerRest, id, out listScheduleSetMembers);
                if (!result.Success || listScheduleSetMembers.Count < 1)
                {
                    Logger.Log("(error) fetching schedule set members:" + result, true, true, false, false, true);
                    return;
                }

                id = listScheduleSetMembers[0].ScheduleObjectId;
            }

            // Opens the CUCA page with the desktop's default handler for the URL, xdg-open, which
            // Mono's shell execute of a bare URL does not reach.
            Process.Start("xdg-open", GlobalItems.CurrentConnectionServerRest.GetCucaUrlForObject(GetObjectTypeFromTenantType(_currentlySelectedType), id));
        }

        /// <summary>
        /// Dispatches on the item's key, "refresh" or "add" as set in the designer, and on
        /// _currentlySelectedType, the type UpdateData stored when its group was selected.
        /// </summary>
        private void UltraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (e.Item.Key.Equals("refresh"))
            {
                // Refresh calls the update methods without a page argument, so they fetch the
                // default pPage of 1 and show it as the current page.
                switch (_currentlySelectedType)
                {
                    case TenantObjectType.Users:
                        UpdateUsers();
                        break;
                    case TenantObjectType.CallHandlers:
                        UpdateCallHandlers();
                        break;
                    case TenantObjectType.DirectoryHandlers:
                        UpdateDirectoryHandlers();
                        break;
                    case TenantObjectType.DistributionLists:
                        UpdateDistributionLists();
                        break;
                    case TenantObjectType.CallHandlerTemplates:
                        UpdateCallHandlerTemplates();
                        break;
                    case TenantObjectType.ClassOfService:
                        UpdateClassOfService();
                        break;
                    case TenantObjectType.RoutingRules:
                        UpdateRoutingRules();
                        break;
                    case TenantObjectType.InterviewHandlers:
                        UpdateInterviewHandlers();
                        break;
                    case TenantObjectType.Partitions:
                        UpdatePartitions();
                        break;
                    case TenantObjectType.PhoneSystem:
                        UpdatePhoneSystems();
                        break;
                    case TenantObjectType.Schedules:
                        UpdateSchedules();
                        break;
                    case TenantObjectType.SearchSpaces:
                        UpdateSearchSpaces();
                        break;
                    case TenantObjectType.UserTemplates:
                        UpdateUserTemplates();
                        break;
                    // Reached while no type is stored yet (Unknown). The break happens only under
                    // an attached debugger, and nothing is fetched.
                    default:
                        if (Debugger.IsAttached)
                            Debugger.Break();
                        break;
                }
            }
            else if (e.Item.Key.Equals("add"))
            {
                // Only nine types have an Add item in the designer; the Phone System, Routing
                // Rules, Partitions and Search Spaces groups carry only Refresh. A true result
                // reloads that type from page 1.
                switch (_currentlySelectedType)
                {
                    case TenantObjectType.Users:
                        if (AddUser())
                            UpdateUsers();
                        break;
                    case TenantObjectType.CallHandlers:
                        if (AddCallHandler())
                            UpdateCallHandlers();
                        break;
                    case TenantObjectType.DirectoryHandlers:
                        if (AddDirectoryHandler())
                            UpdateDirectoryHandlers();
                        break;
                    case TenantObjectType.DistributionLists:
                        if (AddDistributionList())
                            UpdateDistributionLists();
                        break;
                    case TenantObjectType.InterviewHandlers:
                        if (AddInterviewHandler())
                            UpdateInterviewHandlers();
                        break;
                    case TenantObjectType.Schedules:
                        if (AddSchedule())
                            UpdateSchedules();
                        break;
                    case TenantObjectType.ClassOfService:
                        if (AddClassOfService())
                            UpdateClassOfService();
                        break;
                    case TenantObjectType.UserTemplates:
                        if (AddUserTemplate())
                            UpdateUserTemplates();
                        break;
                    case TenantObjectType.CallHandlerTemplates:
                        if (AddCallHandlerTemplate())
                            UpdateCallHandlerTemplates();
                        break;
                    default:
                        if (Debugger.IsAttached) Debugger.Break();
                        break;
                }
            }
        }

        private void UltraExplorerBar1_SelectedGroupChanging(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            // A newly selected group starts at page 1, whatever page the previous type was
            // showing.
            _currentPage = 1;
            _currentTotalItems = 0;

            // All tabs are hidden, and then only the tab whose key equals the group's key is
            // shown. Tab keys and group keys are the same thirteen strings, such as
            // "callhandlers".
            foreach (var c in ultraTab1.Tabs)
                c.Visible = false;

            try
            {
                // The tab is looked up by key. If the lookup throws, the error is logged and the
                // load below still goes ahead with every tab hidden.
                ultraTab1.Tabs[e.Group.Key].Visible = true;
            }
            catch (Exception ex)
            {
                Logger.Log("(error) setting active tab from group key:"+ex, true, true, false, false, true);
            }
        
            // Unbinding first means a failed fetch leaves an empty grid rather than the previous
            // type's rows.
            ultraGridObjects.DataSource = null;

            // The group key, for example "distributionlists", becomes the type, which is fetched
            // at _currentPage, just set to 1.
            UpdateData(e.Group.Key);
        }

        private void ButtonPreviousPage_Click(object sender, EventArgs e)
        {
            // At 10 rows per page, going back from page 3 asks UpdateData for page 2. The Update
            // method assigns that same value to _currentPage only on success.
            _currentPage--;
            // Drops the cached list for the current type before the fetch replaces it.
            ClearDataForType(_currentlySelectedType);
            // The enum name, such as "CallHandlers", works as a key because GetTypeFromKeyName
            // lowercases it.
            UpdateData(_currentlySelectedType.ToString());
            // A failed fetch leaves the page that the label and buttons still show.
            if (!_fetchResults.Success)
                _currentPage++;
        }

        private void ButtonNextPage_Click(object sender, EventArgs e)
        {
            // UpdatePagingDetails enables this button only while rows remain after the current
            // page, for example on page 2 of 25 rows at 10 per page.
            _currentPage++;
            UpdateData(_currentlySelectedType.ToString());
            // As in the previous-page handler, a failed fetch undoes the step.
            if (!_fetchResults.Success)
                _currentPage--;
        }

        private void ComboRowsPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ToInt converts the selected item's text. The items are 5, 10, 25, 50 and 100.
            int value = comboRowsPerPage.Text.ToInt();

            // Reselecting the current size fetches nothing. This also absorbs the event raised
            // when Load sets the text to the default 10.
            if (value == _rowsPerPage)
                return;

            _rowsPerPage = value;
            // A new page size restarts at page 1, because the old page number would point at
            // different rows. Page 3 covers rows 21-30 at size 10 but rows 51-75 at size 25.
            _currentPage = 1;
            UpdateData(_currentlySelectedType.ToString());
        }

        #region Adding functions
        /// <summary>
        /// Only a Cancel result counts as "not added". Any other DialogResult makes the caller
        /// reload the list from page 1.
        /// </summary>
        private bool AddUser()
        {
            using (FormAddUserToTenant formAddUser = new FormAddUserToTenant(_currentTenant))
            {
                formAddUser.ShowDialog(this);
                // DialogResult is read while the form is still inside the using block, before it
                // is disposed.
                if (formAddUser.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddUserTemplate()
        {
            // The shared add form takes the tenant, the object type and the window title. Each Add
            // method below differs only in those last two arguments and follows AddUser's rule
            // that only Cancel means nothing was added.
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.UserTemplates, "Add New User Template"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddCallHandlerTemplate()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.CallHandlerTemplates, "Add New Call Handler Template"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddCallHandler()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.CallHandlers, "Add New Call Handler"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddInterviewHandler()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.InterviewHandlers, "Add New Interview Handler"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddDistributionList()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.DistributionLists, "Add New Distribution List"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddDirectoryHandler()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.DirectoryHandlers, "Add New Directory Handler"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddSchedule()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.Schedules, "Add New Schedule"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private bool AddClassOfService()
        {
            using (FormAddObjectToTenant f = new FormAddObjectToTenant(_currentTenant, TenantObjectType.ClassOfService, "Add New Class of Service"))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }
        #endregion

        #region Updating functions
        /// <summary>
        /// Sets the current type from a key and fetches that type at _currentPage. It accepts both
        /// group keys ("searchspaces") and enum names ("SearchSpaces"), because the paging and
        /// rows-per-page handlers pass _currentlySelectedType.ToString().
        /// </summary>
        private void UpdateData(string pKey)
        {
            var type = GetTypeFromKeyName(pKey);
            // The type is stored before the switch, so Refresh, Add, paging and the double-click
            // handler all act on it even when the fetch fails.
            _currentlySelectedType = type;

            switch (type)
            {
                case TenantObjectType.Users:
                    UpdateUsers(_currentPage);
                    break;
                case TenantObjectType.CallHandlers:
                    UpdateCallHandlers(_currentPage);
                    break;
                case TenantObjectType.InterviewHandlers:
                    UpdateInterviewHandlers(_currentPage);
                    break;
                case TenantObjectType.DirectoryHandlers:
                    UpdateDirectoryHandlers(_currentPage);
                    break;
                case TenantObjectType.DistributionLists:
                    UpdateDistributionLists(_currentPage);
                    break;
                case TenantObjectType.Schedules:
                    UpdateSchedules(_currentPage);
                    break;
                case TenantObjectType.ClassOfService:
                    UpdateClassOfService(_currentPage);
                    break;
                case TenantObjectType.UserTemplates:
                    UpdateUserTemplates(_currentPage);
                    break;
                case TenantObjectType.CallHandlerTemplates:
                    UpdateCallHandlerTemplates(_currentPage);
                    break;
                case TenantObjectType.PhoneSystem:
                    UpdatePhoneSystems(_currentPage);
                    break;
                case TenantObjectType.RoutingRules:
                    UpdateRoutingRules(_currentPage);
                    break;
                case TenantObjectType.Partitions:
                    UpdatePartitions(_currentPage);
                    break;
                case TenantObjectType.SearchSpaces:
                    UpdateSearchSpaces(_currentPage);
                    break;
                // Unknown lands here. Nothing is fetched, and the key is written to the console.
                default:
                    Debugger.Break();
                    Console.WriteLine(pKey);
                    break;
            }
        }

        private void UpdateUsers(int pPage = 1)
        {
            // Each fetch follows one pattern. The splash form is stored in _splashScreen so that
            // CloseSplash, called from the worker task, can reach it, and the using block disposes
            // it once its dialog has closed.
            using (_splashScreen = new FrmSplashScreen())
            {
                // The REST call runs on a thread-pool task, which writes _fetchResults and the out
                // list field and then closes the splash screen.
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetUsers(out _users, pPage, _rowsPerPage);
                    CloseSplash();
                });
                // ShowDialog holds this method in a modal loop until the task's CloseSplash closes
                // the splash, so _fetchResults below is the result of this fetch.
                _splashScreen.ShowDialog(this);
            }

            // On failure the grid keeps its previous binding, which SelectedGroupChanging has
            // already set to null. The page number and the paging label are also left unchanged.
            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching users:" + _fetchResults);
                return;
            }

            // _currentPage has to be assigned before UpdatePagingDetails, which computes the row
            // range from it.
            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);

            // Only the fetched page is sorted. At 10 per page, the ten rows of page 2 are
            // reordered among themselves, not against rows on other pages.
            if (_users != null)
                _users.Sort(new UnityDisplayObjectCompare());

            ultraGridObjects.DataSource = _users;
            // Hides every other property of the bound type and auto-sizes these eight columns.
            UpdateGridDisplay(ultraGridObjects, "Alias", "DisplayName", "FirstName", "LastName", "DTMFAccessId", "City", "Department", "EmployeeId");
            // The renames run after UpdateGridDisplay because its DataBind creates the columns.
            // Only the header caption changes, so the column keys stay the property names.
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "FirstName", "First Name");
            ChangeGridColumnName(ultraGridObjects, "LastName", "Last Name");
            ChangeGridColumnName(ultraGridObjects, "DTMFAccessId", "Extension");
        }

        /// <summary>
        /// Same fetch, paging and binding steps as UpdateUsers, here for the tenant's call
        /// handlers.
        /// </summary>
        private void UpdateCallHandlers(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetCallHandlers(out _callHandlers, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching call handlers:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);

            if (_callHandlers != null)
                _callHandlers.Sort(new UnityDisplayObjectCompare());

            ultraGridObjects.DataSource = _callHandlers;
            UpdateGridDisplay(ultraGridObjects, "DisplayName", "DTMFAccessId", "IsPrimary");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "DTMFAccessId", "Extension");
            ChangeGridColumnName(ultraGridObjects, "IsPrimary", "Primary");
        }

        private void UpdateInterviewHandlers(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetInterviewHandlers(out _interviewHandlers, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching interview handlers:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            // No sort here, so interview handlers appear in the order the fetch returned them.
            ultraGridObjects.DataSource = _interviewHandlers;
            UpdateGridDisplay(ultraGridObjects, "DisplayName", "DTMFAccessId");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "DTMFAccessId", "Extension");
        }

        private void UpdateDirectoryHandlers(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetDirectoryHandlers(out _directoryHandlers, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching directory handlers:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _directoryHandlers;
            UpdateGridDisplay(ultraGridObjects, "DisplayName", "DTMFAccessId", "VoiceEnabled");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "DTMFAccessId", "Extension");
            ChangeGridColumnName(ultraGridObjects, "VoiceEnabled", "Voice Enabled");
        }

        private void UpdateDistributionLists(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetDistributionLists(out _distributionLists, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching distribution lists:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _distributionLists;
            UpdateGridDisplay(ultraGridObjects, "DisplayName", "DTMFAccessId", "Alias");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "DTMFAccessId", "Extension");
        }

        private void UpdateCallHandlerTemplates(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetCallHandlerTemplates(out _callHandlerTemplates, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching call handler templates:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _callHandlerTemplates;
            UpdateGridDisplay(ultraGridObjects, "DisplayName");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
        }

        private void UpdateClassOfService(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetClassesOfService(out _classOfServices, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching class of services:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _classOfServices;
            UpdateGridDisplay(ultraGridObjects, "DisplayName");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
        }

        private void UpdateRoutingRules(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    // Routing rules are fetched from the whole server rather than through the
                    // tenant, and filtered by a name prefix. A tenant alias of "abc" builds
                    // "query=(displayname startswith abc_)".
                    _fetchResults = RoutingRule.GetRoutingRules(GlobalItems.CurrentConnectionServerRest, out _routingRules, pPage, _rowsPerPage, "query=(displayname startswith " + _currentTenant.Alias + "_)");
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching routing rules:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _routingRules;
            UpdateGridDisplay(ultraGridObjects, "DisplayName", "RuleIndex", "Type", "State");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
        }

        private void UpdatePartitions(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    // Partitions are filtered to the ObjectId stored on the tenant, so this tab
                    // lists the partition that the tenant records.
                    _fetchResults = Partition.GetPartitions(GlobalItems.CurrentConnectionServerRest, out _partitions, pPage, _rowsPerPage, "query=(ObjectId is " + _currentTenant.PartitionObjectId + ")");
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching partitions:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _partitions;
            UpdateGridDisplay(ultraGridObjects, "Name", "Description");
        }

        private void UpdatePhoneSystems(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetPhoneSystems(out _phoneSystems, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching phone systems:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _phoneSystems;
            UpdateGridDisplay(ultraGridObjects, "PortCount", "DisplayName");
            ChangeGridColumnName(ultraGridObjects, "PortCount", "Port Count");
        }

        private void UpdateSchedules(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetScheduleSets(out _schedules, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching schedules:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _schedules;
            UpdateGridDisplay(ultraGridObjects, "DisplayName");
        }

        private void UpdateSearchSpaces(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    // Search spaces use the same alias-plus-underscore prefix as routing rules,
                    // matched against Name instead of displayname.
                    _fetchResults = SearchSpace.GetSearchSpaces(GlobalItems.CurrentConnectionServerRest, out _searchSpaces, pPage, _rowsPerPage, "query=(Name startswith " + _currentTenant.Alias + "_)");
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching search spaces:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _searchSpaces;
            UpdateGridDisplay(ultraGridObjects, "Description", "Name");
        }

        private void UpdateUserTemplates(int pPage = 1)
        {
            using (_splashScreen = new FrmSplashScreen())
            {
                Task.Factory.StartNew(() =>
                {
                    _fetchResults = _currentTenant.GetUserTemplates(out _userTemplates, pPage, _rowsPerPage);
                    CloseSplash();
                });
                _splashScreen.ShowDialog(this);
            }

            if (!_fetchResults.Success)
            {
                Logger.Log("(error) fetching user templates:" + _fetchResults);
                return;
            }

            _currentPage = pPage;
            UpdatePagingDetails(_rowsPerPage, _fetchResults.TotalObjectCount);
            ultraGridObjects.DataSource = _userTemplates;
            UpdateGridDisplay(ultraGridObjects, "Alias", "DisplayName", "City", "Department", "BillingId");
            ChangeGridColumnName(ultraGridObjects, "DisplayName", "Display Name");
            ChangeGridColumnName(ultraGridObjects, "BillingId", "Billing Id");
        }

        private void UpdatePagingDetails(int pRowsPerPage, int pTotalObjectCount)
        {
            // Worked example at 10 rows per page, page 3 and 25 objects: rowStart is 10*2+1 = 21,
            // so Previous is enabled. rowEnd 30 is cut to 25 and Next is disabled, so the label
            // reads "21-25 of 25".
            int rowStartInt = pRowsPerPage*(_currentPage - 1);
            rowStartInt += 1;
            // For a positive page size the first row is 1 only on page 1, so Previous is enabled
            // on every other page.
            buttonPreviousPage.Enabled = rowStartInt != 1;
            int rowEndInt = pRowsPerPage*_currentPage;

            // The last page, or any page past the total, caps the end at the total and disables
            // Next. On page 2 of 25 the end is 20, which is below 25, so Next stays enabled.
            if (rowEndInt >= pTotalObjectCount)
            {
                rowEndInt = pTotalObjectCount;
                buttonNextPage.Enabled = false;
            }
            else
            {
                buttonNextPage.Enabled = true;
            }

            // avoid 0-0 of 0
            if (rowEndInt < 1)
                rowEndInt = 1;

            // With no objects, rowEnd is first cut to 0 and then raised to 1, so an empty page 1
            // shows "1-1 of 0".
            LabelUserCountValue.Text = string.Format("{0}-{1} of {2}", rowStartInt, rowEndInt, pTotalObjectCount);
        }
        #endregion

        /// <summary>
        /// Sets the cached list of the given type to null. Only the previous-page handler calls it,
        /// just before refetching.
        /// </summary>
        private void ClearDataForType(TenantObjectType pObjectType)
        {
            switch (pObjectType)
            {
                case TenantObjectType.CallHandlerTemplates:
                    _callHandlerTemplates = null;
                    break;
                case TenantObjectType.CallHandlers:
                    _callHandlers = null;
                    break;
                case TenantObjectType.ClassOfService:
                    _classOfServices = null;
                    break;
                case TenantObjectType.DirectoryHandlers:
                    _directoryHandlers = null;
                    break;
                case TenantObjectType.DistributionLists:
                    _distributionLists = null;
                    break;
                case TenantObjectType.InterviewHandlers:
                    _interviewHandlers = null;
                    break;
                // These five types keep their list, but the next fetch replaces the field anyway
                // through its out parameter, which the called method must assign before it
                // returns.
                case TenantObjectType.Partitions:
                    break;
                case TenantObjectType.PhoneSystem:
                    break;
                case TenantObjectType.Schedules:
                    break;
                case TenantObjectType.SearchSpaces:
                    break;
                case TenantObjectType.UserTemplates:
                    break;
                case TenantObjectType.Users:
                    _users = null;
                    break;
                case TenantObjectType.RoutingRules:
                    _routingRules = null;
                    break;
                // Unknown reaches the default, which only breaks under a debugger.
                default:
                    if (Debugger.IsAttached) Debugger.Break();
                    break;
            }
        }

        private void RefreshView()
        {
            // A tenant change restarts paging at page 1 on whichever type was showing.
            _currentPage = 1;
            _currentTotalItems = 0;

            // The first tenant selected after the form opens starts on Users.
            if (_currentlySelectedType == TenantObjectType.Unknown)
                _currentlySelectedType = TenantObjectType.Users;

            try
            {
                // The group is looked up by the enum name, such as "CallHandlers", and a failed
                // lookup is logged.
                ultraExplorerBar1.Groups[_currentlySelectedType.ToString()].Selected = true;
            }
            catch (Exception ex)
            {
                Logger.Log("(error) in RefreshView:"+ex);
                if (Debugger.IsAttached) Debugger.Break();
            }

            // Calling the change handler directly, rather than relying on the Selected assignment,
            // makes the grid reload for the new tenant with that group's key.
            UltraExplorerBar1_SelectedGroupChanging(this, new Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs(ultraExplorerBar1.Groups[_currentlySelectedType.ToString()]));
        }

        /// <summary>
        /// Translates the grid's current type into the ConnectionObjectType that the server
        /// connection uses to build a CUCA link. Schedules map to SCHEDULE, which is why the
        /// double-click handler swaps a set id for a member schedule id.
        /// </summary>
        private ConnectionObjectType GetObjectTypeFromTenantType(TenantObjectType pTenantType)
        {
            switch (pTenantType)
            {
                case TenantObjectType.CallHandlerTemplates:
                    return ConnectionObjectType.HANDLER_TEMPLATE;
                case TenantObjectType.CallHandlers:
                    return ConnectionObjectType.HANDLER;
                case TenantObjectType.ClassOfService:
                    return ConnectionObjectType.CLASSOFSERVICE;
                case TenantObjectType.DirectoryHandlers:
                    return ConnectionObjectType.DIRECTORY;
                case TenantObjectType.DistributionLists:
                    return ConnectionObjectType.DISTRIBUTIONLIST;
                case TenantObjectType.InterviewHandlers:
                    return ConnectionObjectType.INTERVIEWER;
                case TenantObjectType.Partitions:
                    return ConnectionObjectType.PARTITION;
                case TenantObjectType.PhoneSystem:
                    return ConnectionObjectType.SUBSCRIBER_NETWORK_GATEWAY;
                case TenantObjectType.Schedules:
                    return ConnectionObjectType.SCHEDULE;
                case TenantObjectType.SearchSpaces:
                    return ConnectionObjectType.ROUTING_TABLE;
                case TenantObjectType.UserTemplates:
                    return ConnectionObjectType.SUBSCRIBER_TEMPLATE;
                case TenantObjectType.Users:
                    return ConnectionObjectType.USER;
                case TenantObjectType.RoutingRules:
                    return ConnectionObjectType.ROUTING_RULE;
                default:
                    if (Debugger.IsAttached) Debugger.Break();
                    // Unknown has no object type and yields UNKOWN.
                    return ConnectionObjectType.UNKOWN;
            }
        }

        private TenantObjectType GetTypeFromKeyName(string pKey)
        {
            // Lowercasing lets group keys and enum names share one table, so "ClassOfService" and
            // "classofservice" both give ClassOfService. pKey must not be null, or ToLower throws.
            switch (pKey.ToLower())
            {
                case "users":
                    return TenantObjectType.Users;
                case "callhandlers":
                    return TenantObjectType.CallHandlers;
                case "interviewhandlers":
                    return TenantObjectType.InterviewHandlers;
                case "directoryhandlers":
                    return TenantObjectType.DirectoryHandlers;
                case "distributionlists":
                    return TenantObjectType.DistributionLists;
                case "schedules":
                    return TenantObjectType.Schedules;
                case "classofservice":
                    return TenantObjectType.ClassOfService;
                case "usertemplates":
                    return TenantObjectType.UserTemplates;
                case "callhandlertemplates":
                    return TenantObjectType.CallHandlerTemplates;
                case "phonesystem":
                    return TenantObjectType.PhoneSystem;
                case "routingrules":
                    return TenantObjectType.RoutingRules;
                case "partitions":
                    return TenantObjectType.Partitions;
                case "searchspaces":
                    return TenantObjectType.SearchSpaces;
                // Any other key breaks into the debugger, prints the key and returns Unknown,
                // which UpdateData then routes to its own default.
                default:
                    Debugger.Break();
                    Console.WriteLine(pKey);
                    return TenantObjectType.Unknown;
            }
        }

        /// <summary>
        /// Called from the worker task, so the Close is marshalled through this form, whose handle
        /// exists, onto the UI thread. The splash screen may have no handle yet when the fetch ends
        /// first; the Close then runs once ShowDialog's loop has begun. A null field means no splash
        /// screen has been created yet, and the call does nothing.
        /// </summary>
        private void CloseSplash()
        {
            if (_splashScreen == null) return;

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => _splashScreen.Close()));
                return;
            }

            // On the UI thread the splash screen is closed directly.
            _splashScreen.Close();
        }

        /// <summary>
        /// Binds the grid to its current DataSource and shows only the named columns of the first
        /// band, auto-sizing each one. If a name cannot be looked up, the catch logs the error and
        /// the names after it in the list stay hidden.
        /// </summary>
        private void UpdateGridDisplay(UltraGrid pGrid, params string[] pVisibleColumns)
        {
            try
            {
                // DataBind builds the band's columns from the DataSource that was just set, so the
                // lookups below see the new type's properties.
                pGrid.DataBind();

                // Everything is hidden first, including ObjectId, which stays readable in the row
                // cells for the double-click handler.
                foreach (var c in pGrid.DisplayLayout.Bands[0].Columns)
                    c.Hidden = true;

                foreach (string s in pVisibleColumns)
                {
                    pGrid.DisplayLayout.Bands[0].Columns[s].Hidden = false;
                    pGrid.DisplayLayout.Bands[0].Columns[s].PerformAutoResize();
                }

                pGrid.Refresh();
            }
            catch (Exception ex)
            {
                if (Debugger.IsAttached) Debugger.Break();
                Logger.Log("(error) in UpdateGridDisplay:" + ex, true, true, false, false, true);
            }
        }

        private void ChangeGridColumnName(UltraGrid pGrid, string pOldName, string pNewName)
        {
            try
            {
                // Only the caption changes, so code that looks the column up, such as
                // UpdateGridDisplay or Cells["ObjectId"], still uses the property name as its key.
                // A missing column is logged, and the header stays as it was.
                pGrid.DisplayLayout.Bands[0].Columns[pOldName].Header.Caption = pNewName;
            }
            catch (Exception ex)
            {
                Logger.Log("(error) in ChangeGridColumnName:" + ex);
            }
        }
    }
}
