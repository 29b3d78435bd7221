using System;
using System.Windows.Forms;

namespace WLANScan
{
    public unsafe partial class LSMessageFilter : IMessageFilter, IDisposable
    {
        #region FOwner
        private TfrmWLANScan FOwner;
        #endregion

        #region m_pDropStringList
        private TLSStringList* m_pDropStringList;
        #endregion

        #region m_pLSOwner
        private TLSOwner* m_pLSOwner;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the window and an owner handle of its own, made from the window's LS owner, so
        /// that its cleanup frees nothing the window frees.
        /// </summary>
        public LSMessageFilter(TfrmWLANScan owner, TLSOwner* pLSOwner)
        {
            bool bNew = false;
            FOwner = owner;
            m_pLSOwner = Module1.GetLSOwnerHandle(null, pLSOwner, &bNew, false, null);
        }
        #endregion

        #region PreFilterMessage
        /// <summary>
        /// A WM_DROPFILES for the window goes to its OnDropFiles, whose answer says whether it is
        /// handled; every other message goes on.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_DROPFILES = 0x0233;
            if (m.Msg == WM_DROPFILES && FOwner.IsHandleCreated && m.HWnd == FOwner.Handle)
            {
                return FOwner.OnDropFiles(m_pDropStringList);
            }
            return false;
        }
        #endregion

        #region CleanupIfHasBeenInitialized
        /// <summary>
        /// Each native pointer is freed only when non-null, so cleanup is a no-op for resources
        /// never created.
        /// </summary>
        private void CleanupIfHasBeenInitialized()
        {
            if (m_pDropStringList != null)
            {
                Module1.LSStringList_Del(m_pDropStringList);
            }
            // Nulling the pointer after freeing makes a second cleanup skip the delete, so
            // repeated Dispose calls never free the same string list twice.
            m_pDropStringList = null;
            if (m_pLSOwner != null)
            {
                Module1.LSOwner_Del(m_pLSOwner);
            }
            m_pLSOwner = null;
        }
        #endregion

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanupIfHasBeenInitialized();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Without a finalizer shown, native memory is freed only through explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
