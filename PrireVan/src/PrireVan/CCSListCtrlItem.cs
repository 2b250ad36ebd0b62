/*
 * Models a list-control item that has no window of its own: Enable only records the request for
 * each context and reports the combined state through IsEnabled. The nested exchange classes give
 * the data-exchange framework its control pointer. DDXToStaticString writes a fixed text into the
 * item on update unless it is locked, and uses transferred_ to report whether the write took
 * place.
 */
namespace PrireVan
{
    public class CCSListCtrlItem : CCSControl
    {
        public class DDXToDouble : DDXBase
        {
            private CCSListCtrlItem control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }
        }

        public class DDXToInt : DDXBase
        {
            private CCSListCtrlItem control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }
        }

        public class DDXToDateTime : DDXBase
        {
            private CCSListCtrlItem control_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }
        }

        public class DDXToStaticString : DDXBase
        {
            private CCSListCtrlItem control_;
            private string text_;
            private bool locked_;

            public override CCSControl ControlPtr()
            {
                return control_;
            }

            public override void DoDataExchange(CDataExchange pDX)
            {
            }

            public override void UpdateControl(CDataExchange pDX)
            {
                // transferred_ is cleared first, so it stays false whenever the lock blocks the
                // write and turns true only after SetText.
                transferred_ = false;
                if (!locked_)
                {
                    control_.SetText(text_);
                    transferred_ = true;
                }
            }

            /// <summary>
            /// Base locking runs before locked_ is set; until Unlock clears it, UpdateControl
            /// leaves the item text as it is.
            /// </summary>
            public override void Lock()
            {
                base.Lock();
                locked_ = true;
            }

            public override void Unlock()
            {
                base.Unlock();
                locked_ = false;
            }
        }

        public override bool Enable(bool bEnable, CCSControl.EnableContext context)
        {
            // A later call for the same context overwrites the earlier entry, so each context
            // counts once in IsEnabled.
            enableStates_[context] = bEnable;
            return IsEnabled();
        }
    }
}
