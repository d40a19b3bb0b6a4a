// Stand-in for the maker's REST library for the voice-mail server. It works on the stand-in
// server (stubs/server) over ODBC through the OdbcSdk stand-in, so both libraries see the same data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Calranex.UnityConnection.OdbcSdk;

namespace Calranex.UnityConnection.RestFunctions
{
    public enum ConnectionObjectType
    {
        USER, HANDLER, INTERVIEWER, DIRECTORY, DISTRIBUTIONLIST, SCHEDULE, CLASSOFSERVICE, SUBSCRIBER_TEMPLATE,
        HANDLER_TEMPLATE, SUBSCRIBER_NETWORK_GATEWAY, ROUTING_RULE, PARTITION, ROUTING_TABLE, UNKOWN
    }

    public class WebCallResult
    {
        public bool Success;
        public string ErrorText;
        public int TotalObjectCount;

        public override string ToString()
        {
            return string.Format("Success={0}, TotalObjectCount={1}, ErrorText={2}", Success, TotalObjectCount, ErrorText);
        }
    }

    /// <summary>
    /// A login to the server; the constructor throws with the server's message when refused.
    /// </summary>
    public class ConnectionServerRest
    {
        public ConnectionServerRest(string pServerName, string pLoginName, string pLoginPw)
        {
            ServerName = pServerName;
            LoginName = pLoginName;
            LoginPw = pLoginPw;
            Database = new UnityConnectionServerOdbcSdk("RestFunctions", null);
            var result = Database.LoginDatabaseBlocking(pServerName, pLoginName, pLoginPw);
            if (!result.Successful)
            {
                throw new Exception("Login to " + pServerName + " failed: " + result.ErrorDetails);
            }
        }

        public string ServerName { get; }
        public string LoginName { get; }
        public string LoginPw { get; }
        internal UnityConnectionServerOdbcSdk Database { get; }

        /// <summary>
        /// Only builds the web admin URL of an object; the web admin itself is not there.
        /// </summary>
        public string GetCucaUrlForObject(ConnectionObjectType pObjectType, string pObjectId)
        {
            return string.Format("https://{0}/cuca/{1}?objectId={2}", ServerName, pObjectType.ToString().ToLower(), pObjectId);
        }
    }

    /// <summary>
    /// Orders objects by the text they show, ignoring case.
    /// </summary>
    public class UnityDisplayObjectCompare : IComparer<object>
    {
        public int Compare(object pX, object pY)
        {
            return string.Compare(pX?.ToString(), pY?.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Statements and paged fetches for every class here. A fetched row fills the public
    /// properties whose names match its columns (ignoring case).
    /// </summary>
    internal static class Server
    {
        internal static WebCallResult Execute(ConnectionServerRest pServer, string pSql, out DataTable pTable, params object[] pParams)
        {
            var result = pServer.Database.FillDataTableBlocking(pSql, out pTable, false, pParams);

            return new WebCallResult { Success = result.Successful, ErrorText = result.ErrorDetails, TotalObjectCount = pTable.Rows.Count };
        }

        /// <summary>
        /// Page numbers start at 1 (below 1 = first page); rows per page below 1 = all rows.
        /// TotalObjectCount counts every match.
        /// </summary>
        internal static WebCallResult Fetch<T>(ConnectionServerRest pServer, out List<T> pList, string pTable, string pOrderBy,
            string pWhere, int pPageNumber, int pRowsPerPage, params object[] pParams) where T : new()
        {
            pList = new List<T>();
            string from = " FROM " + pTable + (pWhere == null ? "" : " WHERE " + pWhere);
            DataTable table;
            var result = Execute(pServer, "SELECT count(*)" + from, out table, pParams);
            if (!result.Success)
            {
                return result;
            }

            int total = Convert.ToInt32(table.Rows[0][0]);
            var args = pParams.ToList();
            string sql = "SELECT *" + from + " ORDER BY " + pOrderBy;
            if (pRowsPerPage > 0)
            {
                sql += " LIMIT ? OFFSET ?";
                args.Add(pRowsPerPage);
                args.Add((Math.Max(pPageNumber, 1) - 1) * pRowsPerPage);
            }

            result = Execute(pServer, sql, out table, args.ToArray());
            result.TotalObjectCount = total;
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var property in typeof(T).GetProperties().Where(p => table.Columns.Contains(p.Name) && !(row[p.Name] is DBNull)))
                {
                    object value = row[property.Name];
                    if (property.PropertyType == typeof(string))
                    {
                        value = value.ToString();
                    }
                    else if (property.PropertyType == typeof(bool))
                    {
                        value = value.ToString() == "1" || value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        value = Convert.ChangeType(value, property.PropertyType);
                    }

                    property.SetValue(item, value);
                }

                pList.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Applies `query=(FIELD startswith VALUE)` or `query=(FIELD is VALUE)`: FIELD is a public
        /// property of T (any case), VALUE a parameter, startswith literal. No clause = all rows.
        /// </summary>
        internal static WebCallResult FetchWithClause<T>(ConnectionServerRest pServer, out List<T> pList, string pTable, string pOrderBy,
            int pPageNumber, int pRowsPerPage, string pClause) where T : new()
        {
            if (string.IsNullOrEmpty(pClause))
            {
                return Fetch(pServer, out pList, pTable, pOrderBy, null, pPageNumber, pRowsPerPage);
            }

            var match = Regex.Match(pClause, @"^query=\((\w+) (startswith|is) (.*)\)$", RegexOptions.IgnoreCase);
            var property = typeof(T).GetProperties().FirstOrDefault(p => match.Success && p.Name.Equals(match.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            if (property == null)
            {
                pList = new List<T>();
                return new WebCallResult { ErrorText = "unsupported query clause: " + pClause };
            }

            string column = property.Name.ToLower() + "::text";
            string where = match.Groups[2].Value.Equals("is", StringComparison.OrdinalIgnoreCase) ? column + " = ?" : "starts_with(" + column + ", ?)";

            return Fetch(pServer, out pList, pTable, pOrderBy, where, pPageNumber, pRowsPerPage, match.Groups[3].Value);
        }
    }

    public class Tenant
    {
        private ConnectionServerRest _server;

        public string ObjectId { get; set; }
        public string Alias { get; set; }
        public string Description { get; set; }
        public string PartitionObjectId { get; set; }

        public override string ToString()
        {
            return Alias;
        }

        public static WebCallResult GetTenants(ConnectionServerRest pConnectionServer, out List<Tenant> pTenants, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            var result = Server.Fetch(pConnectionServer, out pTenants, "tbl_tenant", "alias", null, pPageNumber, pRowsPerPage);
            foreach (var tenant in pTenants)
            {
                tenant._server = pConnectionServer;
            }

            return result;
        }

        public WebCallResult GetUsers(out List<UserBase> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_subscriber", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetCallHandlers(out List<CallHandler> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_callhandler", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetInterviewHandlers(out List<InterviewHandler> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_interviewhandler", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetDirectoryHandlers(out List<DirectoryHandler> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_directoryhandler", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetDistributionLists(out List<DistributionList> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_distributionlist", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetCallHandlerTemplates(out List<CallHandlerTemplate> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_callhandlertemplate", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetUserTemplates(out List<UserTemplate> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return InPartition("tbl_usertemplate", out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetClassesOfService(out List<ClassOfService> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return Mapped("tbl_cos", 2, out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetPhoneSystems(out List<PhoneSystem> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return Mapped("tbl_phonesystem", 1, out pList, pPageNumber, pRowsPerPage);
        }

        public WebCallResult GetScheduleSets(out List<ScheduleSet> pList, int pPageNumber = 1, int pRowsPerPage = 0)
        {
            return Server.Fetch(_server, out pList, "tbl_scheduleset", "displayname, objectid", "tenantobjectid = ?", pPageNumber, pRowsPerPage, ObjectId);
        }

        /// <summary>
        /// The server's own removal of the tenant and all its objects, in one transaction.
        /// </summary>
        public WebCallResult Delete()
        {
            return Run("SELECT 1 FROM csp_tenantdelete(CAST(? AS uuid))", ObjectId);
        }

        /// <summary>
        /// Copies city, department, class of service and phone system from the template and
        /// creates the user's primary call handler.
        /// </summary>
        public WebCallResult AddUser(string pTemplateObjectId, string pAlias, string pFirstName, string pLastName, string pExtension)
        {
            var result = Run("WITH u AS (INSERT INTO tbl_subscriber (objectid, alias, displayname, firstname, lastname, dtmfaccessid, city, department, partitionobjectid, cosobjectid, mediaswitchobjectid) "
                + "SELECT gen_random_uuid(), ?, ?, ?, ?, ?, city, department, CAST(? AS uuid), cosobjectid, mediaswitchobjectid FROM tbl_usertemplate WHERE objectid = CAST(? AS uuid) RETURNING *) "
                + "INSERT INTO tbl_callhandler (objectid, displayname, dtmfaccessid, isprimary, partitionobjectid, subscriberobjectid, recipientsubscriberobjectid) "
                + "SELECT gen_random_uuid(), displayname, dtmfaccessid, true, partitionobjectid, objectid, objectid FROM u RETURNING objectid",
                pAlias, (pFirstName + " " + pLastName).Trim(), pFirstName, pLastName, pExtension, PartitionObjectId, pTemplateObjectId);
            if (result.Success && result.TotalObjectCount == 0)
            {
                result.Success = false;
                result.ErrorText = "user template " + pTemplateObjectId + " not found";
            }

            return result;
        }

        public WebCallResult AddUserTemplate(string pAlias, string pDisplayName)
        {
            return Run("INSERT INTO tbl_usertemplate (objectid, alias, displayname, partitionobjectid) VALUES (gen_random_uuid(), ?, ?, CAST(? AS uuid)) RETURNING objectid",
                pAlias, pDisplayName, PartitionObjectId);
        }

        public WebCallResult AddCallHandlerTemplate(string pDisplayName)
        {
            return Run("INSERT INTO tbl_callhandlertemplate (objectid, displayname, partitionobjectid) VALUES (gen_random_uuid(), ?, CAST(? AS uuid)) RETURNING objectid",
                pDisplayName, PartitionObjectId);
        }

        public WebCallResult AddCallHandler(string pDisplayName, string pExtension)
        {
            return Run("INSERT INTO tbl_callhandler (objectid, displayname, dtmfaccessid, partitionobjectid) VALUES (gen_random_uuid(), ?, ?, CAST(? AS uuid)) RETURNING objectid",
                pDisplayName, pExtension, PartitionObjectId);
        }

        public WebCallResult AddInterviewHandler(string pDisplayName, string pExtension)
        {
            return Run("INSERT INTO tbl_interviewhandler (objectid, displayname, dtmfaccessid, partitionobjectid) VALUES (gen_random_uuid(), ?, ?, CAST(? AS uuid)) RETURNING objectid",
                pDisplayName, pExtension, PartitionObjectId);
        }

        public WebCallResult AddDistributionList(string pDisplayName, string pExtension, string pAlias)
        {
            return Run("INSERT INTO tbl_distributionlist (objectid, displayname, dtmfaccessid, alias, partitionobjectid) VALUES (gen_random_uuid(), ?, ?, ?, CAST(? AS uuid)) RETURNING objectid",
                pDisplayName, pExtension, pAlias, PartitionObjectId);
        }

        public WebCallResult AddDirectoryHandler(string pDisplayName, string pExtension)
        {
            return Run("INSERT INTO tbl_directoryhandler (objectid, displayname, dtmfaccessid, partitionobjectid) VALUES (gen_random_uuid(), ?, ?, CAST(? AS uuid)) RETURNING objectid",
                pDisplayName, pExtension, PartitionObjectId);
        }

        /// <summary>
        /// A schedule set of the tenant with one member schedule of the same name.
        /// </summary>
        public WebCallResult AddScheduleSet(string pDisplayName)
        {
            return Run("WITH s AS (INSERT INTO tbl_scheduleset VALUES (gen_random_uuid(), ?, CAST(? AS uuid)) RETURNING *), "
                + "m AS (INSERT INTO tbl_schedule SELECT gen_random_uuid(), displayname, tenantobjectid FROM s RETURNING objectid) "
                + "INSERT INTO tbl_schedulesetmember SELECT s.objectid, m.objectid FROM s, m RETURNING schedulesetobjectid",
                pDisplayName, ObjectId);
        }

        /// <summary>
        /// A class of service mapped to the tenant (attribute type 2).
        /// </summary>
        public WebCallResult AddClassOfService(string pDisplayName)
        {
            return Run("WITH c AS (INSERT INTO tbl_cos VALUES (gen_random_uuid(), ?) RETURNING objectid) "
                + "INSERT INTO tbl_TenantAttributeMapping SELECT CAST(? AS uuid), objectid, 2 FROM c RETURNING attributeobjectid",
                pDisplayName, ObjectId);
        }

        private WebCallResult InPartition<T>(string pTable, out List<T> pList, int pPageNumber, int pRowsPerPage) where T : new()
        {
            return Server.Fetch(_server, out pList, pTable, "displayname, objectid", "partitionobjectid = ?", pPageNumber, pRowsPerPage, PartitionObjectId);
        }

        private WebCallResult Mapped<T>(string pTable, int pAttributeType, out List<T> pList, int pPageNumber, int pRowsPerPage) where T : new()
        {
            return Server.Fetch(_server, out pList, pTable, "displayname, objectid",
                "objectid IN (SELECT attributeobjectid FROM tbl_TenantAttributeMapping WHERE attributetype = ? AND tenantobjectid = ?)",
                pPageNumber, pRowsPerPage, pAttributeType, ObjectId);
        }

        /// <summary>
        /// Runs one statement; TotalObjectCount is the number of rows it returns.
        /// </summary>
        private WebCallResult Run(string pSql, params object[] pParams)
        {
            DataTable table;

            return Server.Execute(_server, pSql, out table, pParams);
        }
    }

    public class UserBase
    {
        public string ObjectId { get; set; }
        public string Alias { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DTMFAccessId { get; set; }
        public string City { get; set; }
        public string Department { get; set; }
        public string EmployeeId { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class CallHandler
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public string DTMFAccessId { get; set; }
        public bool IsPrimary { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class InterviewHandler
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public string DTMFAccessId { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class DirectoryHandler
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public string DTMFAccessId { get; set; }
        public bool VoiceEnabled { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class DistributionList
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public string DTMFAccessId { get; set; }
        public string Alias { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class CallHandlerTemplate
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class ClassOfService
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class RoutingRule
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public int RuleIndex { get; set; }
        public int Type { get; set; }
        public int State { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }

        public static WebCallResult GetRoutingRules(ConnectionServerRest pConnectionServer, out List<RoutingRule> pRoutingRules, int pPageNumber, int pRowsPerPage, string pClause)
        {
            return Server.FetchWithClause(pConnectionServer, out pRoutingRules, "tbl_routingrule", "ruleindex, objectid", pPageNumber, pRowsPerPage, pClause);
        }
    }

    public class Partition
    {
        public string ObjectId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public static WebCallResult GetPartitions(ConnectionServerRest pConnectionServer, out List<Partition> pPartitions, int pPageNumber, int pRowsPerPage, string pClause)
        {
            return Server.FetchWithClause(pConnectionServer, out pPartitions, "tbl_partition", "name", pPageNumber, pRowsPerPage, pClause);
        }
    }

    public class PhoneSystem
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }
        public int PortCount { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class ScheduleSet
    {
        public string ObjectId { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }

        public static WebCallResult GetSchedulesSetsMembers(ConnectionServerRest pConnectionServer, string pScheduleSetObjectId, out List<ScheduleSetMember> pMembers)
        {
            return Server.Fetch(pConnectionServer, out pMembers, "tbl_schedulesetmember", "scheduleobjectid", "schedulesetobjectid = ?", 1, 0, pScheduleSetObjectId);
        }
    }

    public class ScheduleSetMember
    {
        public string ScheduleSetObjectId { get; set; }
        public string ScheduleObjectId { get; set; }
    }

    public class SearchSpace
    {
        public string ObjectId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public static WebCallResult GetSearchSpaces(ConnectionServerRest pConnectionServer, out List<SearchSpace> pSearchSpaces, int pPageNumber, int pRowsPerPage, string pClause)
        {
            return Server.FetchWithClause(pConnectionServer, out pSearchSpaces, "tbl_searchspace", "name", pPageNumber, pRowsPerPage, pClause);
        }
    }

    public class UserTemplate
    {
        public string ObjectId { get; set; }
        public string Alias { get; set; }
        public string DisplayName { get; set; }
        public string City { get; set; }
        public string Department { get; set; }
        public string BillingId { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
