//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (kept by hand; the images are blank
// placeholders in src/Resources/).
//------------------------------------------------------------------------------

using System.Drawing;
using System.Resources;

namespace Calranex.UnityConnection.TenantManager.Properties
{
    internal class Resources
    {
        private static ResourceManager _resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceMan == null)
                {
                    _resourceMan = new ResourceManager("Calranex.UnityConnection.TenantManager.Properties.Resources", typeof(Resources).Assembly);
                }

                return _resourceMan;
            }
        }

        internal static Bitmap x_24
        {
            get { return (Bitmap)ResourceManager.GetObject("x_24"); }
        }

        internal static Bitmap less_24
        {
            get { return (Bitmap)ResourceManager.GetObject("less_24"); }
        }

        internal static Bitmap userb_24
        {
            get { return (Bitmap)ResourceManager.GetObject("userb_24"); }
        }

        internal static Bitmap hang_up_24
        {
            get { return (Bitmap)ResourceManager.GetObject("hang_up_24"); }
        }

        internal static Bitmap clients_24
        {
            get { return (Bitmap)ResourceManager.GetObject("clients_24"); }
        }

        internal static Bitmap microphoneb_24
        {
            get { return (Bitmap)ResourceManager.GetObject("microphoneb_24"); }
        }

        internal static Bitmap contacts_24
        {
            get { return (Bitmap)ResourceManager.GetObject("contacts_24"); }
        }

        internal static Bitmap clock_32
        {
            get { return (Bitmap)ResourceManager.GetObject("clock_32"); }
        }

        internal static Bitmap keys_24
        {
            get { return (Bitmap)ResourceManager.GetObject("keys_24"); }
        }

        internal static Bitmap user_add_24
        {
            get { return (Bitmap)ResourceManager.GetObject("user_add_24"); }
        }

        internal static Bitmap user_add_241
        {
            get { return (Bitmap)ResourceManager.GetObject("user_add_241"); }
        }

        internal static Bitmap hang_up_add_24
        {
            get { return (Bitmap)ResourceManager.GetObject("hang_up_add_24"); }
        }

        internal static Bitmap commutador_24
        {
            get { return (Bitmap)ResourceManager.GetObject("commutador_24"); }
        }

        internal static Bitmap traffic_police_24
        {
            get { return (Bitmap)ResourceManager.GetObject("traffic_police_24"); }
        }

        internal static Bitmap split_cells_24
        {
            get { return (Bitmap)ResourceManager.GetObject("split_cells_24"); }
        }

        internal static Bitmap zoom_24
        {
            get { return (Bitmap)ResourceManager.GetObject("zoom_24"); }
        }

        internal static Bitmap more_24
        {
            get { return (Bitmap)ResourceManager.GetObject("more_24"); }
        }

        internal static Bitmap refresh_24
        {
            get { return (Bitmap)ResourceManager.GetObject("refresh_24"); }
        }
    }
}
