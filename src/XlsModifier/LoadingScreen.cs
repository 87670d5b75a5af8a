/*
 * Holds only designer scaffolding: a component container created in InitializeComponent, with no
 * controls and no form base class.
 */
using System.Windows.Forms;

namespace XlsModifier
{
    class LoadingScreen
    {


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        #endregion
    }
}
