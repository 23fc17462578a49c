/*
 * Lets the user view and edit the alarm panel's general settings held in the application's shared
 * panel object. The constructor sets up the controls and tooltips and adapts them to the panel
 * version. LoadValori copies the panel's values and the application password into the controls.
 * SaveValori writes the edited values back. Call LoadValori before showing the page and SaveValori
 * when leaving it, so the controls and the panel object stay in step.
 */
using System;
using System.Windows.Forms;


namespace CECommunicator
{
    public partial class PGCentrale : UserControl
    {
        public delegate void IntArgReturningVoidDelegate(int ll);

        //========================================

        //========================================
        private C_CE33 centrale;
        /// <summary>
        /// centrale is taken from oApp in the constructor, so both fields refer to the same panel
        /// object, and SaveValori changes that shared object directly.
        /// </summary>
        private C_oApp oApp;
        //========================================
        public PGCentrale(C_oApp Ca)
        {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();
            oApp = Ca;
            centrale = oApp.centrale;

            oApp.ToolTip1.SetToolTip(CBChime, LocRM.GetString("String57"));
            oApp.ToolTip1.SetToolTip(CBBeep, LocRM.GetString("String58"));
            oApp.ToolTip1.SetToolTip(CBCkPorte, LocRM.GetString("String59"));
            oApp.ToolTip1.SetToolTip(CBSpvSens, LocRM.GetString("String60"));
            oApp.ToolTip1.SetToolTip(CBSingoloAll, LocRM.GetString("String61"));
            oApp.ToolTip1.SetToolTip(CBSensEstInc, LocRM.GetString("String62"));
            oApp.ToolTip1.SetToolTip(CBAbilMsgVoc, LocRM.GetString("String63"));
            oApp.ToolTip1.SetToolTip(CBSmsNoSpv, LocRM.GetString("String64"));
            oApp.ToolTip1.SetToolTip(CBNoSirParz, LocRM.GetString("String65"));

            oApp.ToolTip1.SetToolTip(label5, LocRM.GetString("String66"));
            oApp.ToolTip1.SetToolTip(label6, LocRM.GetString("String67"));
            oApp.ToolTip1.SetToolTip(label1, LocRM.GetString("String68"));
            oApp.ToolTip1.SetToolTip(label2, LocRM.GetString("String69"));
            oApp.ToolTip1.SetToolTip(label3, LocRM.GetString("String70"));
            oApp.ToolTip1.SetToolTip(label4, LocRM.GetString("String71"));
            oApp.ToolTip1.SetToolTip(label7, LocRM.GetString("String72"));
            oApp.ToolTip1.SetToolTip(label8, LocRM.GetString("String73"));
            oApp.ToolTip1.SetToolTip(label9, LocRM.GetString("String74"));
            oApp.ToolTip1.SetToolTip(label10, LocRM.GetString("String75"));
            oApp.ToolTip1.SetToolTip(label11, LocRM.GetString("String76"));
            oApp.ToolTip1.SetToolTip(label12, LocRM.GetString("String77"));
            // label12 and label13 share the String77 tooltip, one for each auxiliary output panel.
            oApp.ToolTip1.SetToolTip(label13, LocRM.GetString("String77"));
            oApp.ToolTip1.SetToolTip(label21, LocRM.GetString("String78"));            //password

            oApp.ToolTip1.SetToolTip(CBTeleAll, LocRM.GetString("String130"));   //Tele-allarme disabilitato
            oApp.ToolTip1.SetToolTip(CBPanico, LocRM.GetString("String131"));   //Pulsante Panico da tel. disabilitato

            // The two options exist only from panel version 110; for example, version 105 hides
            // both checkboxes.
            CBTeleAll.Visible = CBPanico.Visible = (centrale.versione >= 110);

            if (centrale.versione >= 110)
            {
                // Appended after the 27 designer items, so on version 110 or later this choice has
                // index 27 in both lists, and SelectedIndex maps straight onto the stored relay
                // association.
                CBAux1.Items.Add("Allarme/Sirena");
                CBAux2.Items.Add("Allarme/Sirena");
            }
            else
                CBTeleAll.Visible = CBPanico.Visible = false;
        }

        /// <summary>
        /// Indexes into the combo lists with the stored values, so SetLingua must be below 4 and
        /// each relay association below the item count (27, or 28 from version 110); a larger value
        /// makes Items[] throw ArgumentOutOfRangeException.
        /// </summary>
        public void LoadValori()
        {
            Passw.Text = oApp.PassW;

            CBChime.Checked = centrale.SetChimeCentrale;
            CBBeep.Checked = centrale.SetBeepInseriti;
            CBCkPorte.Checked = centrale.SetControlloPorteInserito;
            CBSpvSens.Checked = centrale.SetSupervisioneSensori;
            CBSingoloAll.Checked = centrale.SetAllarmeSingoloSirena;
            CBSensEstInc.Checked = centrale.SetSensoriEsterniInclusi;
            CBAbilMsgVoc.Checked = centrale.SetAbilitaMessaggiVocaliCambioStato;
            CBSmsNoSpv.Checked = centrale.SetInvioSmsSpvMancataSensori;
            CBNoSirParz.Checked = centrale.SetInibizioneSirenaInParziale;
            TxAntiAcceca.Value = centrale.SetLivelloAntiAccecamento;
            TxTempoIn.Value = centrale.SetTempoIngressoSec;
            TxTempoOut.Value = centrale.SetTempoUscitaSec;
            TxTempoPre.Value = centrale.SetTempoPreallarmeSec;
            TxTempoSirEst.Value = centrale.SetTempoSuoneriaEsterniSec;
            TxTempoSir.Value = centrale.SetTempoSirenaSec;
            TxTempoAssRete.Value = centrale.SetMinutiPermanenzaAr;
            TxNumVoce.Value = centrale.SetNumeroChiamateVoce;
            TxNumRing.Value = centrale.SetNumeroRing;
            TxCodRadio.Value = centrale.SetCodiceTxRadio;

            CBLingua.SelectedItem = CBLingua.Items[centrale.SetLingua];
            CBAux1.SelectedItem = CBAux1.Items[centrale.SetAssociazioneReleAux1];
            CBAux2.SelectedItem = CBAux2.Items[centrale.SetAssociazioneReleAux2];
            // Each pair shares one panel, so the two buttons are mutually exclusive; setting both
            // keeps exactly one checked whichever way the flag goes.
            radioButton1.Checked = centrale.IsOut1Nc;
            radioButton2.Checked = !centrale.IsOut1Nc;
            radioButton3.Checked = centrale.IsOut2Nc;
            radioButton4.Checked = !centrale.IsOut2Nc;
            CBTeleAll.Checked = centrale.NW_NoTeleAlarm;
            CBPanico.Checked = centrale.NW_NoPanico;

            // The date and time are only shown; SaveValori never reads textBox10 back.
            textBox10.Text = centrale.DataOra;
        }

        /// <summary>
        /// Mirror of LoadValori: each control's value goes back to the same panel property it was
        /// loaded from.
        /// </summary>
        public void SaveValori()
        {
            oApp.PassW = Passw.Text;
            centrale.SetChimeCentrale = CBChime.Checked;
            centrale.SetBeepInseriti = CBBeep.Checked;
            centrale.SetControlloPorteInserito = CBCkPorte.Checked;
            centrale.SetSupervisioneSensori = CBSpvSens.Checked;
            centrale.SetAllarmeSingoloSirena = CBSingoloAll.Checked;
            centrale.SetSensoriEsterniInclusi = CBSensEstInc.Checked;
            centrale.SetAbilitaMessaggiVocaliCambioStato = CBAbilMsgVoc.Checked;
            centrale.SetInvioSmsSpvMancataSensori = CBSmsNoSpv.Checked;
            centrale.SetInibizioneSirenaInParziale = CBNoSirParz.Checked;
            // Convert.ToByte throws OverflowException for values outside 0–255, so each combo
            // value must fit a byte.
            centrale.SetLivelloAntiAccecamento = Convert.ToByte(TxAntiAcceca.Value);
            centrale.SetTempoIngressoSec = Convert.ToByte(TxTempoIn.Value);
            centrale.SetTempoUscitaSec = Convert.ToByte(TxTempoOut.Value);
            centrale.SetTempoPreallarmeSec = Convert.ToByte(TxTempoPre.Value);
            centrale.SetTempoSuoneriaEsterniSec = Convert.ToByte(TxTempoSirEst.Value);
            centrale.SetTempoSirenaSec = Convert.ToByte(TxTempoSir.Value);
            centrale.SetMinutiPermanenzaAr = Convert.ToByte(TxTempoAssRete.Value);
            centrale.SetNumeroChiamateVoce = Convert.ToByte(TxNumVoce.Value);
            centrale.SetNumeroRing = Convert.ToByte(TxNumRing.Value);
            // The designer limits this field to 0–999, which fits in a UInt16.
            centrale.SetCodiceTxRadio = Convert.ToUInt16(TxCodRadio.Value);

            // Each list needs a selection: with none, SelectedIndex is -1 and Convert.ToByte
            // throws OverflowException.
            centrale.SetLingua = Convert.ToByte(CBLingua.SelectedIndex);
            centrale.SetAssociazioneReleAux1 = Convert.ToByte(CBAux1.SelectedIndex);
            centrale.SetAssociazioneReleAux2 = Convert.ToByte(CBAux2.SelectedIndex);
            // Only the first button of each pair is read, because the second is always its
            // opposite.
            centrale.IsOut1Nc = radioButton1.Checked;
            centrale.IsOut2Nc = radioButton3.Checked;

            // These flags are saved even on panels older than version 110, where the checkboxes
            // stay hidden and keep the values LoadValori gave them.
            centrale.NW_NoTeleAlarm = CBTeleAll.Checked;
            centrale.NW_NoPanico = CBPanico.Checked;
        }
        //========================================
    }
}
