/*
 * Exposes the prescription-label panel to code outside this control.
 */
using System.Windows;
using BRIVETIX.App.Forms;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler
    {
        public FrmTarifEtiketi TarifEtiketi => TarifEtiketiPanel;
    }
}
