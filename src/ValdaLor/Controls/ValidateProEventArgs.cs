/*
 * Event data carrying one validation outcome for a Windows Forms control: a handler can mark it
 * failed, give error text, and switch off the default behaviour.
 */
using System;
using System.Windows.Forms;
namespace ValdaLor.Controls
{
    public class ValidateProEventArgs : EventArgs
    {
        private string _errorString;
        private bool _validateOK;
        private bool _performDefault;
        private Control _control;

        /// <summary>
        /// Defaults mean a handler that changes nothing reports success, an empty message and the
        /// default behaviour left on.
        /// </summary>
        public ValidateProEventArgs()
        {
            _validateOK = true;
            _performDefault = true;
            _errorString = "";
        }

        /// <summary>
        /// Chains to the parameterless constructor so the defaults are set before the control is
        /// stored.
        /// </summary>
        public ValidateProEventArgs(Control control)
            : this()
        {
            this.Control = control;
        }

        public string ErrorString
        {
            get
            {
                return this._errorString;
            }
            set
            {
                this._errorString = value;
            }
        }

        public bool ValidateOK
        {
            get
            {
                return this._validateOK;
            }
            set
            {
                this._validateOK = value;
            }
        }

        public bool PerformDefault
        {
            get { return this._performDefault; }
            set
            {
                this._performDefault = value;
            }
        }

        /// <summary>
        /// Set only at construction; stays null after the parameterless constructor.
        /// </summary>
        public Control Control
        {
            get { return this._control; }
            private set
            {
                this._control = value;
            }
        }
    }
}
