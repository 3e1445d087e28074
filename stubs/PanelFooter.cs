// Stand-in for the host's results panel: a grid over a list of leads.
using System.Collections.Generic;
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin.PanelFooter
{
    public class PanelResult : UserControl
    {
        private readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        public List<Lead> Datas = new List<Lead>();

        public PanelResult()
        {
            Controls.Add(Grid);
        }

        public void RefreshData()
        {
            Grid.DataSource = null;
            Grid.DataSource = Datas;
        }
    }
}
