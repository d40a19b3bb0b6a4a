/*
 * UI tests for the View Tenant window that drive the real form against a shared server fixture and
 * read its private controls by reflection. Each test chains steps on a UiScript, most pairing a
 * condition on the form's state with an action, and Run then drives them against the form. Values
 * captured inside the steps are asserted only after Run returns. Grid contents are read through
 * the grid's DataSource, and the paging label is compared as text, such as "1-10 of 12".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calranex.UnityConnection.RestFunctions;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// The View Tenant window, driven as a user drives it: pick a tenant, click groups, items,
    /// paging buttons and rows.
    /// </summary>
    public class ViewTenantTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _server;
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own form
        /// and script, while the ServerFixture is shared by all tests in the class.
        /// </summary>
        private readonly FormViewTenant _form = new FormViewTenant();
        private readonly UiScript _script = new UiScript();

        public ViewTenantTests(ServerFixture pServer)
        {
            _server = pServer;
        }

        private UltraGrid Grid => UiScript.Field<UltraGrid>(_form, "ultraGridObjects");
        private string Paging => UiScript.Field<Label>(_form, "LabelUserCountValue").Text;
        /// <summary>
        /// A grid with no data source reads as an empty list, so conditions such as Rows.Count &gt;
        /// 0 stay false instead of throwing while the grid loads.
        /// </summary>
        private IList Rows => (IList)Grid.DataSource ?? new object[0];
        private List<string> RowTexts => Rows.Cast<object>().Select(o => o.ToString()).ToList();

        /// <summary>
        /// Captions are sorted, so the expected lists in the tests are written alphabetically, not
        /// in column order.
        /// </summary>
        private List<string> VisibleCaptions => Grid.DisplayLayout.Bands[0].Columns
            .Where(c => !c.Hidden).Select(c => c.Header.Caption).OrderBy(c => c).ToList();

        /// <summary>A click on a group header, or on an item of the selected group.</summary>
        private void ClickExplorerBar(Func<object, bool> pPart)
        {
            // The explorer bar's private GetParts supplies each group and item with its screen
            // rectangle. First throws if no part matches, so a missing key fails the step. The
            // click lands 5 pixels inside the part's top-left corner.
            var bar = UiScript.Field<UltraExplorerBar>(_form, "ultraExplorerBar1");
            var parts = (IEnumerable<KeyValuePair<Rectangle, object>>)Call(bar, "GetParts");
            Rectangle r = parts.First(p => pPart(p.Value)).Key;
            Call(bar, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0));
        }

        private void ClickGroup(string pKey)
        {
            ClickExplorerBar(p => (p as UltraExplorerBarGroup)?.Key == pKey);
        }

        private void ClickItem(string pKey)
        {
            ClickExplorerBar(p => (p as UltraExplorerBarItem)?.Key == pKey);
        }

        private Point FirstRowCenter
        {
            get
            {
                // The UltraGrid is backed by a DataGridView kept in its private _view field, and
                // the first row's display rectangle comes from there. The point is 5 pixels in
                // from the left edge, at half the row's height.
                Rectangle r = UiScript.Field<DataGridView>(Grid, "_view").GetRowDisplayRectangle(0, false);
                return new Point(r.X + 5, r.Y + r.Height / 2);
            }
        }

        /// <summary>True once the grid has laid out its first row where a double-click finds it.</summary>
        private bool FirstRowShown => Rows.Count > 0 && UiScript.Field<DataGridView>(Grid, "_view").HitTest(FirstRowCenter.X, FirstRowCenter.Y).RowIndex == 0;

        private void DoubleClickFirstRow()
        {
            // A two-click left-button event at the first row's centre, raised through the view's
            // protected handler.
            Call(UiScript.Field<DataGridView>(Grid, "_view"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, FirstRowCenter.X, FirstRowCenter.Y, 0));
        }

        private static object Call(object pTarget, string pMethod, params object[] pArgs)
        {
            // The name must match exactly one non-public instance method on the target's runtime
            // type. GetMethod throws for an ambiguous name and returns null when nothing matches,
            // and Invoke then fails.
            return pTarget.GetType().GetMethod(pMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pTarget, pArgs);
        }

        private static T OpenForm<T>() where T : Form
        {
            // Null while no form of that type is open, which is why the tests poll this inside
            // step conditions.
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        [Fact]
        public void BrowsesEveryGroupOfTheSelectedTenant()
        {
            var expected = new Dictionary<string, string>
            {
                { "users", "Alias,City,Department,Display Name,EmployeeId,Extension,First Name,Last Name" },
                { "callhandlers", "Display Name,Extension,Primary" },
                { "distributionlists", "Alias,Display Name,Extension" },
                { "interviewhandlers", "Display Name,Extension" },
                { "directoryhandlers", "Display Name,Extension,Voice Enabled" },
                { "schedules", "DisplayName" },
                { "classofservice", "Display Name" },
                { "usertemplates", "Alias,Billing Id,City,Department,Display Name" },
                { "callhandlertemplates", "Display Name" },
                { "phonesystem", "DisplayName,Port Count" },
                { "routingrules", "Display Name,RuleIndex,State,Type" },
                { "partitions", "Description,Name" },
                { "searchspaces", "Description,Name" }
            };
            // Names that only a wildcard '_' would match: the tenant's clauses match "ACME_" literally.
            Assert.Equal(1, ServerFixture.Odbc().ExecuteNonQuery("INSERT INTO tbl_searchspace VALUES (gen_random_uuid(), ?, ?)", "ACMEXDecoy", "not ACME's"));
            // The rule points at the decoy search space. A count of 1 also proves exactly one
            // search space named ACMEXDecoy exists.
            Assert.Equal(1, ServerFixture.Odbc().ExecuteNonQuery("INSERT INTO tbl_routingrule (objectid, displayname, searchspaceobjectid) SELECT gen_random_uuid(), ?, objectid FROM tbl_searchspace WHERE name=?", "ACMEXDecoy", "ACMEXDecoy"));
            // For each group key, index 0 holds the visible captions, index 1 the keys of the
            // visible tabs, and index 2 the row texts joined by '|'.
            var seen = new Dictionary<string, List<string>>();
            var tabs = UiScript.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(_form, "ultraTab1");

            _script.Then(() => UiScript.SelectTenant(_form, "ACME"));
            // Skip(1) drops the first key, "users", and appends it at the end. Every group, users
            // included, is therefore reached by a click from a different group.
            foreach (string key in expected.Keys.Skip(1).Concat(new[] { "users" }))
            {
                string group = key;
                // The capture waits until the group's own tab is visible and rows have loaded, so
                // it never records the previous group's grid.
                _script.Then(() => Rows.Count > 0 && !seen.ContainsKey(group), () => ClickGroup(group))
                    .Then(() => tabs.Tabs[group].Visible && Rows.Count > 0, () => seen[group] = new List<string>
                    {
                        string.Join(",", VisibleCaptions),
                        string.Join(",", tabs.Tabs.Where(t => t.Visible).Select(t => t.Key)),
                        string.Join("|", RowTexts)
                    });
            }

            // Exit is clicked only once all thirteen groups have been captured.
            _script.Then(() => seen.Count == expected.Count, () => _form.buttonExit.PerformClick()).Run(_form);

            foreach (var pair in expected)
            {
                Assert.Equal(pair.Value, seen[pair.Key][0]);
                // Exactly one tab, keyed like the group, may be visible for each group.
                Assert.Equal(pair.Key, seen[pair.Key][1]);
            }

            // Ten users means the first page is full at the default page size, as the paging test
            // shows with "1-10 of 12".
            Assert.Equal(10, seen["users"][2].Split('|').Length);
            Assert.Equal("ACME_Partition", seen["partitions"][2]);
            // The decoy rule "ACMEXDecoy" would fail this check if it appeared.
            Assert.All(seen["routingrules"][2].Split('|'), r => Assert.StartsWith("ACME_", r));
            Assert.Equal("ACME_SearchSpace", seen["searchspaces"][2]);
        }

        [Fact]
        public void PagesThroughUsersRestartsOnANewPageSizeAndStaysOnAFailedFetch()
        {
            var pages = new List<string>();
            Button next = UiScript.Field<Button>(_form, "buttonNextPage");
            Button previous = UiScript.Field<Button>(_form, "buttonPreviousPage");

            _script.Then(() => UiScript.SelectTenant(_form, "ACME"))
                .Then(() => Paging == "1-10 of 12", () => pages.Add(Paging + previous.Enabled + next.Enabled + Rows.Count))
                .Then(() => next.PerformClick())
                .Then(() => Paging == "11-12 of 12", () => pages.Add(Paging + previous.Enabled + next.Enabled + Rows.Count))
                .Then(() => previous.PerformClick())
                .Then(() => Paging == "1-10 of 12", () => pages.Add(string.Join("|", RowTexts)))
                .Then(() => UiScript.Field<ComboBox>(_form, "comboRowsPerPage").SelectedItem = "5")
                .Then(() => Paging == "1-5 of 12", () =>
                {
                    pages.Add(Paging + Rows.Count);
                    // With the server gone the fetch fails before the splash screen is shown.
                    ServerFixture.Cluster("stop");
                    next.PerformClick();
                })
                .Then(() => File.Exists(ServerFixture.LogFile) && File.ReadAllText(ServerFixture.LogFile).Contains("(error) fetching users:"), () =>
                {
                    // After the failed fetch, the label and rows must still show "1-5 of 12" with
                    // 5 rows.
                    pages.Add(Paging + Rows.Count);
                    ServerFixture.Cluster("start");
                    // With the server back, Next must move from the page still shown, so the label
                    // becomes "6-10 of 12".
                    next.PerformClick();
                })
                .Then(() => Paging != "1-5 of 12", () =>
                {
                    // The condition waits only for a change, and the assertion below checks the
                    // exact page.
                    pages.Add(Paging);
                    _form.buttonExit.PerformClick();
                })
                .Run(_form);

            Assert.Equal("1-10 of 12FalseTrue10", pages[0]);
            Assert.Equal("11-12 of 12TrueFalse2", pages[1]);
            Assert.StartsWith("Ada Adams|Ben Baker", pages[2]);
            Assert.Equal("1-5 of 125", pages[3]);
            Assert.Equal("1-5 of 125", pages[4]);
            Assert.Equal("6-10 of 12", pages[5]);
        }

        [Fact]
        public void AddsAUserFromATemplateAfterARefusal()
        {
            _script.Then(() => UiScript.SelectTenant(_form, "CEDAR"))
                .Then(() => Rows.Count > 0, () => ClickItem("add"))
                .Then(() => OpenForm<FormAddUserToTenant>() != null, () => OpenForm<FormAddUserToTenant>().buttonOk.PerformClick())
                .Answer("OK")
                .Then(() =>
                {
                    FormAddUserToTenant dialog = OpenForm<FormAddUserToTenant>();
                    dialog.textAlias.Text = "cedar.new";
                    dialog.textFirstName.Text = "Nora";
                    dialog.textLastName.Text = "Newman";
                    dialog.textExtension.Text = "3999";
                    dialog.buttonOk.PerformClick();
                })
                .Then(() => RowTexts.Contains("Nora Newman"), () => _form.buttonExit.PerformClick())
                .Run(_form);

            // Exactly one message box must have appeared, and it must be the add-user error from
            // the refused first attempt.
            Assert.StartsWith("(error) adding user:", _script.MessageBoxTexts.Single());
        }

        [Fact]
        public void AddsADistributionListThroughTheGenericDialog()
        {
            var boxes = new List<bool>();

            _script.Then(() => UiScript.SelectTenant(_form, "CEDAR"))
                .Then(() => Rows.Count > 0, () => ClickGroup("distributionlists"))
                .Then(() => Rows.Count > 0 && Rows[0] is DistributionList, () => ClickItem("add"))
                .Then(() => OpenForm<FormAddObjectToTenant>()?.Visible == true, () =>
                {
                    FormAddObjectToTenant dialog = OpenForm<FormAddObjectToTenant>();
                    // The generic dialog must be titled for distribution lists and show the alias
                    // and extension boxes.
                    boxes.Add(dialog.Text == "Add New Distribution List");
                    boxes.Add(dialog.textAlias.Visible && dialog.textExtension.Visible);
                    dialog.textDisplayName.Text = "Cedar Night Shift";
                    dialog.textAlias.Text = "cedar.night";
                    dialog.textExtension.Text = "3998";
                    dialog.buttonOk.PerformClick();
                })
                .Then(() => RowTexts.Contains("Cedar Night Shift"), () => _form.buttonExit.PerformClick())
                .Run(_form);

            Assert.Equal(new[] { true, true }, boxes);
        }

        [Fact]
        public void RefreshOnALaterPageShowsPageOneWithAnObjectAddedElsewhere()
        {
            string shown = null;
            Button next = UiScript.Field<Button>(_form, "buttonNextPage");
            Button previous = UiScript.Field<Button>(_form, "buttonPreviousPage");

            _script.Then(() => UiScript.SelectTenant(_form, "ACME"))
                .Then(() => Rows.Count > 0, () => ClickGroup("callhandlers"))
                .Then(() => Rows.Count > 0 && Rows[0] is CallHandler && Paging == "1-10 of 14", () => next.PerformClick())
                .Then(() => Paging == "11-14 of 14", () =>
                {
                    List<Tenant> tenants;
                    Tenant.GetTenants(GlobalItems.CurrentConnectionServerRest, out tenants);
                    // The handler is added through the REST layer, outside the form, so only the
                    // refresh can bring it into the grid.
                    Assert.True(tenants.First(t => t.Alias == "ACME").AddCallHandler("Acme Overflow", "1999").Success);
                    ClickItem("refresh");
                })
                .Then(() => RowTexts.Contains("Acme Overflow"), () =>
                {
                    shown = Paging + previous.Enabled + next.Enabled + Rows.Count;
                    _form.buttonExit.PerformClick();
                })
                .Run(_form);

            // Refresh goes back to page one: 15 handlers now, Previous disabled, Next enabled, 10
            // rows.
            Assert.Equal("1-10 of 15FalseTrue10", shown);
        }

        [Fact]
        public void DoubleClickOpensTheAdminPageOfTheRowOrOfTheSchedule()
        {
            string userId = null, setId = null;

            _script.Then(() => UiScript.SelectTenant(_form, "ACME"))
                .Then(() => FirstRowShown, () =>
                {
                    userId = ((UserBase)Rows[0]).ObjectId;
                    DoubleClickFirstRow();
                })
                .Then(() => ClickGroup("schedules"))
                .Then(() => FirstRowShown && Rows[0] is ScheduleSet, () =>
                {
                    setId = ((ScheduleSet)Rows[0]).ObjectId;
                    DoubleClickFirstRow();
                })
                .Then(() => File.Exists(_server.OpenedUrlsFile) && File.ReadAllLines(_server.OpenedUrlsFile).Length == 2, () => _form.buttonExit.PerformClick())
                .Run(_form);

            List<ScheduleSetMember> members;
            ScheduleSet.GetSchedulesSetsMembers(GlobalItems.CurrentConnectionServerRest, setId, out members);
            string[] urls = File.ReadAllLines(_server.OpenedUrlsFile);
            Assert.Equal(GlobalItems.CurrentConnectionServerRest.GetCucaUrlForObject(ConnectionObjectType.USER, userId), urls[0]);
            // The schedule set row opens the admin page of the set's first member schedule, not of
            // the set itself.
            Assert.Equal(GlobalItems.CurrentConnectionServerRest.GetCucaUrlForObject(ConnectionObjectType.SCHEDULE, members[0].ScheduleObjectId), urls[1]);
        }
    }
}
