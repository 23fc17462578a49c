/*
 * A bordered tile with two labels: a description label and a counter label. Assigning Tipo runs
 * SetTipo, which copies the stored Text into the description label and picks the tile's background
 * colour. Assigning Trovato runs SetTrovato, which colours the description label and then raises
 * or clears the counter. SetTrovato reads both the tile background and the type, so set Text
 * before Tipo, and set Tipo before any Trovato update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CECommunicator
{
       public partial class TestControl : UserControl
    {
        //============ PROPERTIES ============

        private String _Text;
        /// <summary>
        /// The value is kept only in the backing field, and the description label shows it only
        /// when SetTipo runs.
        /// </summary>
        public override String Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        private Int32 _Num;
        public Int32 Numero
        {
            get { return _Num; }
            set { _Num = value; }
        }

        private Int32 _NumSens;
        public Int32 NumSens
        {
            get { return _NumSens; }
            set { _NumSens = value; }
        }

        private Boolean _Trovato;
        public Boolean Trovato
        {
            get { return _Trovato; }
            // Every assignment runs SetTrovato, even when the value is unchanged, so assigning
            // true twice counts twice.
            set { _Trovato = value; SetTrovato(); }
        }

        private Boolean _NonTrovato;
        public Boolean NonTrovato
        {
            get { return _NonTrovato; }
            // This only gives the counter label the description label's colour; nothing else in
            // this class reads the flag.
            set { _NonTrovato = value; LVolte.BackColor = LDescr.BackColor; }
        }

        private Int32 _Tipo;
        public Int32 Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; SetTipo(); }
        }

        private Int32 _Allarm;
        public Int32 Allarm
        {
            get { return _Allarm; }
            set { _Allarm = value; }
        }

        public TestControl()
        {
            InitializeComponent();
        }

        public void SetTipo()     // imposta i colori dei sensori
        {
            // Types 1 to 4 each map to a background colour; any other value leaves both the label
            // text and the background untouched.
            switch (this._Tipo)
            {
                case 1:
                    LDescr.Text = this._Text;
                    this.BackColor = Color.LightPink;
                    break;

                case 2:
                    LDescr.Text = this._Text;
                    this.BackColor = Color.LightSeaGreen;
                    break;

                case 3:
                    LDescr.Text = this._Text;
                    this.BackColor = Color.LightCyan;
                    break;

                case 4:
                    LDescr.Text = this._Text;
                    this.BackColor = Color.LightGoldenrodYellow;
                    break;

                default:
                    break;
            }
        }

        public void SetTrovato()   // settaggio colore sensori
        {
            // For types 1 to 4 the description turns lime when found, and otherwise falls back to
            // the background that SetTipo chose.
            switch (this._Tipo)
            {
                case 1:
                    LDescr.BackColor = (this._Trovato) ? Color.Lime : this.BackColor;
                    break;

                case 2:
                    LDescr.BackColor = (this._Trovato) ? Color.Lime : this.BackColor;
                    break;

                case 3:
                    LDescr.BackColor = (this._Trovato) ? Color.Lime : this.BackColor;
                    break;

                case 4:
                    LDescr.BackColor = (this._Trovato) ? Color.Lime : this.BackColor;
                    break;
            }

            // Repeated true updates count up, so three in a row show 1, 2, 3 on a red counter; a
            // single false resets the counter to 0.
            if (_Trovato == true) // settaggio colore volte
            {
                _Allarm++;
                LVolte.BackColor = Color.Red;
            }
            else
            {
                _Allarm = 0;
                LVolte.BackColor = LDescr.BackColor;
            }

            // The Allarm setter does not refresh this label; only SetTrovato updates it.
            LVolte.Text = _Allarm.ToString();
        }
    }
}
