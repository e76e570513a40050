/*
 * Orders ListView items by the text of one sub-item column, ignoring case, with an optional second
 * column breaking ties.
 */
using System.Collections;
using System.Windows.Forms;

namespace IXLARIA
{
    class TGListViewCompare : IComparer
    {
        public int COL1 = -1;
        public int COL2 = -1;

        public TGListViewCompare(int column)
        {

            COL1 = column;
            COL2 = -1;
        }
        public TGListViewCompare(int column1, int column2)
        {

            COL1 = column1;
            COL2 = column2;
        }

        public int Compare(object a, object b)
        {
            // COL1 must index a sub-item of every compared item; "abc" and "ABC" compare equal
            // here and fall through to COL2.
            int res = string.Compare(((ListViewItem)a).SubItems[COL1].Text, ((ListViewItem)b).SubItems[COL1].Text, true);
            if (res != 0)
                return res;
            if (COL2 < 0)
                return 0;

            return string.Compare(((ListViewItem)a).SubItems[COL2].Text, ((ListViewItem)b).SubItems[COL2].Text, true);
        }
    }
}
