// Stand-in for OutlookStyleControls.OutlookBar: a plain panel.
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBar : Panel
    {
    }
}
