using System;
using System.Windows.Forms;

namespace MDeposDoc
{
    public static class XtraGridConfigurator
    {
        public static void ConfigureXtraGrid(Form form)
        {
            throw new NotImplementedException("issue 6: settings dialog grids");
        }
    }
}
