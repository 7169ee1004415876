/*
 * Opens a modal frmI8024W editor for the given CIO, and reports any failure to create or show it
 * through EventCenter under the module ID.
 */
using System;
using System.Windows.Forms;

using IOModule;

namespace LANNOTRA
{
    //定义类
    public class I8024W : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                frmI8024W f = new frmI8024W(io);

                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.Text = io.module.ID + "====Slot[" + io.slotLocate + "]";        //复位标题
                }
                // ShowDialog does not dispose the form on close, so it is released here.
                f.Dispose();
            }
            catch (Exception ex)
            {
                EventCenter.Raise(io.module.ID + " Load Form Failed", ex.Message);
            }



        }

    }
}
