using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace ForbrugsConnect
{
    /// <summary>
    /// Lists the FensaRex servers found on the network; ServerModel is the one chosen, null when
    /// the window is closed without a choice.
    /// </summary>
    public partial class FensaRexServerView : XtraForm
    {
        public FensaRexServerView(IEnumerable<DiscoverServerModel> servers)
        {
            InitializeComponent();
            gridServere.DataSource = servers.ToList();
        }

        public DiscoverServerModel ServerModel { get; private set; }

        private void BtnVaelg_Click(object sender, EventArgs e)
        {
            Vaelg();
        }

        private void GridViewServere_DoubleClick(object sender, EventArgs e)
        {
            Vaelg();
        }

        private void Vaelg()
        {
            ServerModel = gridViewServere.GetFocusedRow() as DiscoverServerModel;
            if (ServerModel != null)
                Close();
        }
    }
}
