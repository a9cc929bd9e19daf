using System;
using System.Windows.Forms;

namespace FormAutomater {
   public partial class Form1 : Form {
      private Controller controller;

      public Form1() {
         InitializeComponent();
         controller = new Controller(this);

         // Items must be added before the SelectIndexOf calls below, which look them up by name.
         cbUnitType.Items.AddRange(Enum.GetNames(typeof(UnitTypes)));
         cbAuthenticationType.Items.AddRange(Enum.GetNames(typeof(Authentication)));
         cbEncryptionType.Items.AddRange(Enum.GetNames(typeof(EncryptionType)));
         cbWepLength.Items.AddRange(Enum.GetNames(typeof(WepLength)));

         UnitSettings defaults = new UnitSettings();
         tbDesiredIp.Text = defaults.ip.ToString();
         tbDesiredSubnetMask.Text = defaults.subnetMask.ToString();
         tbDesiredGateway.Text = defaults.gateway.ToString();
         tbSsid.Text = defaults.ssid;
         tbKey.Text = defaults.key;
         checkBox_DHCP.Checked = defaults.DHCP;
         // Selecting an item fires cbUnitType_SelectedIndexChanged, which writes
         // controller.unitType back, so controller must already exist here.
         cbUnitType.SelectIndexOf(controller.unitType.ToString());
         cbAuthenticationType.SelectIndexOf(defaults.authenticationType.ToString());
         cbEncryptionType.SelectIndexOf(defaults.encryptionType.ToString());
         cbWepLength.SelectIndexOf(defaults.wepLength.ToString());
      }

      private void cbUnitType_SelectedIndexChanged(object sender, EventArgs e) {
         controller.unitType = (UnitTypes)Enum.Parse(typeof(UnitTypes), (String)cbUnitType.SelectedItem);
      }

      private void btnProgramUnit_Click(object sender, EventArgs e) {
         // The form is read inside the lambda, so a bad address in a text box is logged by tryTo
         // rather than thrown.
         controller.tryTo("program unit", () => controller.setupUnit(controller.getUnitSettingsFromForm(), controller.getPrefixFromForm()));
      }

      private void btnClearLog_Click(object sender, EventArgs e) {
         controller.clearLog();
      }
   }
}
