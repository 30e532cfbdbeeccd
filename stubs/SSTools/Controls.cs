// Stand-in for the maker's SSTools control library, which can't be had: the project's forms use
// these controls only as the plain Windows Forms controls they extend.
using System.Windows.Forms;

namespace SSTools
{
    public class CBBox : ComboBox { }

    public class DTPicker : DateTimePicker { }

    public class DGView : DataGridView { }

    // Number entry box.
    public class NTBox : TextBox { }

    public class CTBox : TextBox { }
}
