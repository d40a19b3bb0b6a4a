/*
 * Holds a display name paired with an object id; the fields are public and can be reassigned after
 * construction.
 */
using System.Data.Odbc;
using System.Windows.Forms;

namespace Calranex.UnityConnection.TenantManager {
    public class UnityObject {
        public string DisplayName;
        public string ObjectId;

        public UnityObject(string pName, string pObjectId) {
            DisplayName = pName;
            ObjectId = pObjectId;
        }

        /// <summary>
        /// Returns only DisplayName, so controls that show items through ToString display the name
        /// while ObjectId stays with the item.
        /// </summary>
        public override string ToString() {
            return DisplayName;
        }

    }

}
