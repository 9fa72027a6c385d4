/*
 * Tracks whether a collapsible bar is shown and reports every show or hide to one registered
 * handler as true or false. Obj, and the button given through OtherObj, are both wired to call
 * MyShowOver, which hides the bar.
 */
using UnityEngine;

    /// <summary>
    /// 可以收回的小窗口
    /// </summary>
    public class MyShowBar:MonoBehaviour
    {
        public delegate void MyShowBar_ONOFF_Del(bool on);
        public UIButton Obj;
        private UIButton other_obj;
        private MyShowBar_ONOFF_Del Bar_del;
        private bool ismybarshow;
        /// <summary>
        /// Setter only; the given button must be non-null, and is wired to MyShowOver just as Obj
        /// is in Start.
        /// </summary>
        public UIButton OtherObj
        {
            set
            {
                other_obj = value;
                other_obj.scriptWithMethodToInvoke = this;
                other_obj.methodToInvoke = "MyShowOver";
            }


        }

        /// <summary>
        /// Replaces any earlier handler rather than adding to it.
        /// </summary>
        public void SetShowHideMyBarDel(MyShowBar_ONOFF_Del d)
        {
            Bar_del = null;
            Bar_del = d;
        }

        public bool IsMyBarShow
        {
            get { return ismybarshow; }
        }
        public void MyBarShow()
        {
            Debug.Log("asasdadadadadasdadsdada");
            // Showing while already shown first sends false to the handler and then true.
            if (ismybarshow)
            {
                Debug.Log("asasdadadadadasdadsdada");
                MyShowOver();
                  
            }
            ismybarshow = true;
            if (Bar_del != null)
            {
                Bar_del(true);
            }
        }


        /// <summary>
        /// Ignores obj and does the same as the parameterless overload.
        /// </summary>
        public void MyShowOver(IUIObject obj)
        {
            Debug.Log("asdadadddddddddddddddddddddddddddddddoooooooooooooooooooooooooooooooooodadasd");
            ismybarshow = false;
            if (Bar_del != null)
            {
                Bar_del(false);
            }
        }

        public void MyShowOver()
        {
            ismybarshow = false;
            if (Bar_del != null)
            {
                Bar_del(false);
            }
        }

        void Start()
        {
            Obj.scriptWithMethodToInvoke = this;
            Obj.methodToInvoke = "MyShowOver";
        }
    }
