/*
 * Wraps a UITextField with an optional clear button, a placeholder text, a remaining-letter
 * counter, a digits-only mode, a word limit and a custom character check. Start wires the field's
 * focus, lose-focus and validation delegates, and is guarded so the Text and Defount_txt setters
 * can run it early. Each edit goes through IsInputSomething, which trims the input, passes it
 * through CheckInputFunction's filters and refreshes the clear button and counter.
 * last_input_length, shared between these methods, holds the length of the last accepted string so
 * that rejected input can be cut back to it.
 */
using System;
using System.Collections;
using UnityEngine;

    public class MyTextField : MonoBehaviour
    {
        public UITextField txt_fl;
        public UIButton ClearBtn;
        public SpriteText show_text;
        public SpriteText Defont_Text;
        public SpriteText Count_Letters;
        public byte Word_Count;   //字数限制
        public int InputMode;    //输入控制模式 0：不控制 1：只允许数字

        private bool test;
        public  bool NeedClearBtn;            //是否需要输入框右边的清除按钮
        public bool NeedCountLetter;         //是否需要输入框右边的字数计数
        private string defalut_str = string.Empty;
        private string LettersShowText = string.Empty;
        /// <summary>
        /// Length of the last non-empty string CheckInputFunction accepted; over-limit or rejected
        /// input is cut back to this length.
        /// </summary>
        private int last_input_length;
        private byte _max_word_count;
        /// <summary>
        /// Guards Start so that early calls from the setters do not wire the delegates a second
        /// time.
        /// </summary>
        private bool isMstart=false;
        /// <summary>
        /// A byte, so the limit ranges from 0 to 255; 0 turns the word limit off in
        /// CheckInputFunction and the counter code.
        /// </summary>
        public byte Max_Word_Count
        {
            get { return _max_word_count; }
            set
            {
                _max_word_count = value;
                if (value > 0)   //设置了最大输入长度，就不要显示字数限制了，以免冲突
                {
                    NeedCountLetter = false;
                }
            }
        }
        public bool HasDefontText
        {
            set
            {
                test = value;
            }
            get { return test; }
        }   //控制输入框默认字符
        public string Defount_txt
        {
            set
            {
                if (!isMstart)
                {
                    Start();
                }
                 HasDefontText =true;
                 defalut_str = value;
                // The placeholder is only written when the field is empty; otherwise
                // SetCountLetter or LoseFocusText shows it later.
                if (txt_fl.Text.Length < 1)
                {
                    
                    Defont_Text.Text = value;
                }
            }
        }
        public string Text
        {
            get
            {
                return txt_fl.Text;
            }
            set
            {
                if (!isMstart)
                {
                    Start();
                }
                txt_fl.Text = value;
                // Refreshes the placeholder and counter for the new text.
                SetCountLetter(value);

            }
        }
        void Start()
        {
            if (isMstart)
            {
                return;
            }
            isMstart = true;
            LettersShowText=DogsGameDefines.LettersNum_Limited_SHOW_Text;  //用于显示“ /100”
            last_input_length = 0;
            // ClearBtn is dereferenced when NeedClearBtn is true, so it must be assigned in that
            // case.
            if (NeedClearBtn)
            {
                ClearBtn.scriptWithMethodToInvoke = this;
                ClearBtn.methodToInvoke = "ClearTextFieldClick";
            }
            if (ClearBtn != null)
            {
                ClearBtn.Hide(true);
            }

            if (NeedCountLetter)
            {
                Count_Letters.Text = txt_fl.maxLength + DogsGameDefines.LettersNum_Limited_SHOW_Text;
            }
            // With a word limit set, this replaces the maxLength text written just above.
            if (Max_Word_Count > 0&&NeedCountLetter)
            {
                Count_Letters.Text = Max_Word_Count + DogsGameDefines.LettersNum_Limited_SHOW_Text;
            }
            txt_fl.SetFocusDelegate(FocusOnText);
            txt_fl.SetLoseFocusDelegate(LoseFocusText);
            txt_fl.AddValidationDelegate(IsInputSomething);
            // IME stays off until FocusOnText turns it on for InputMode 0 or 3 and above, so modes
            // 1 and 2 are typed without it.
            Input.imeCompositionMode = IMECompositionMode.Off;                            //关闭系统IME输入						
        }

        void Update()
        {

        }

        /// <summary>
        /// Applies three filters in order (digits only for InputMode 1, then the word limit, then
        /// CheckCharDele) and records the length of a non-empty result.
        /// </summary>
        string CheckInputFunction(string s)
        {
           
            string checkstring = s;
            if (InputMode == 1)
            {
                
                // Checks every character and cuts the string at the first one that is not a
                // digit.
                for (int i = 0;i< s.Length;i++)
                {
                  if (!DataAnalysis.CheckIsNum(s, i))
                  {
                      checkstring = s.Remove(i);
                      break;
                  }
                }
            }

            // Example: with a limit of 10 and 8 characters accepted before, input that goes over
            // is cut to its first 8 characters, then trimmed from the end while its count still
            // exceeds 10.
            if (Max_Word_Count > 0) //限制输入字符长度
            {
               int cout=Max_Word_Count - DataAnalysis.CounWordCount(checkstring);
               if (cout>=0)
               {
                   if (NeedCountLetter)
                   {
                       Count_Letters.Text = cout + LettersShowText;
                   }
                   
               }
               else
               {
                   checkstring = checkstring.Remove(Math.Min(last_input_length, checkstring.Length));
                   while (checkstring.Length > 0 && DataAnalysis.CounWordCount(checkstring) > Max_Word_Count)
                   {
                       checkstring = checkstring.Remove(checkstring.Length - 1);
                   }
                   
               }
            }
            // CheckCharDele may combine several handlers, and then only the last one's return
            // value is used.
            if (CheckCharDele != null)
            {
                // The custom check runs on the string left after the digit and length trimming
                // above.
                string trimmed = checkstring;
                checkstring = CheckCharDele(trimmed);
                // An empty result for non-empty input counts as a rejection: the string keeps at
                // most last_input_length characters and always loses at least its last one, so
                // "abcd" with last_input_length 5 becomes "abc".
                if (checkstring == string.Empty&&trimmed.Length>0)
                {
                    checkstring = trimmed.Remove(Math.Min(last_input_length, trimmed.Length - 1));
                }
            }
            if (checkstring.Length > 0)
            {
                // Stores the length of the last accepted string, so a later cut keeps that
                // string.
                last_input_length = checkstring.Length;
            }
            return checkstring;                        
        }


        /// <summary>
        /// Without a word limit, the counter shows maxLength minus the length of txt_fl.Text, not
        /// of s.
        /// </summary>
        void SetCountLetter(string s)
        {
            if (HasDefontText )
            {
                if (s.Length > 0)
                {
                    Defont_Text.Text = string.Empty;
                }
                else
                {
                    Defont_Text.Text = defalut_str;
                }
            }
            if (Max_Word_Count > 0)  
            {
                int cout = Max_Word_Count - DataAnalysis.CounWordCount(s);
                if (NeedCountLetter)
                {
                    Count_Letters.Text = cout + DogsGameDefines.LettersNum_Limited_SHOW_Text;
                }
                
            }
            else
            {
                if (NeedCountLetter)
                {
                   Count_Letters.Text = (txt_fl.maxLength - txt_fl.Text.Length) + DogsGameDefines.LettersNum_Limited_SHOW_Text;
                }
                
            }
        }

        void FocusOnText(UITextField tf)
        {
            if (InputMode>=3||InputMode==0)
            {
                Input.imeCompositionMode = IMECompositionMode.On;
            }
            // The clear button only appears on focus when there is text to clear.
            if (NeedClearBtn&&tf.Text.Length > 0)
            {
                ClearBtn.Hide(false);
            }
            if (HasDefontText)
            {
                Defont_Text.Text = string.Empty;
            }
            if (Max_Word_Count > 0&&NeedCountLetter)
            {
                int cout = Max_Word_Count - DataAnalysis.CounWordCount(tf.Text);
                Count_Letters.Text = cout + DogsGameDefines.LettersNum_Limited_SHOW_Text;
            }
            else
            {
                if (NeedCountLetter)
                {
                     Count_Letters.Text = (txt_fl.maxLength - txt_fl.Text.Length) + DogsGameDefines.LettersNum_Limited_SHOW_Text;
                }
                
            }
            
        }

        void LoseFocusText(UITextField tf)
        {
            
            // Leaving an empty field brings the placeholder back, and leaving a filled one hides
            // the clear button; the counter is blanked in both cases.
            if (tf.Text.Length == 0)
            {
                if (HasDefontText)
                {
                    Defont_Text.Text = defalut_str;
                }
            }
            else
            {
                if (NeedClearBtn)
                {
                    ClearBtn.Hide(true);
                }
            }

            if (NeedCountLetter)
            {
                Count_Letters.Text = string.Empty;
            }
            
        }
        //输入框有变化时候回调
        string IsInputSomething(UITextField tf, string str)
        {
            // Mode 9 removes only newlines from the ends; other modes trim the character set from
            // DataAnalysis.
            if (InputMode == 9)
            {
                str = str.Trim('\n');
            }
            else
            {
                str = str.Trim(DataAnalysis.GetMyTextFieldTirmList());
            }

            if (str.Length > 0)
            {
                str = CheckInputFunction(str);
            }

            if (NeedClearBtn && str.Length > 0)
            {
                ClearBtn.Hide(false);
            }

            // Only for fields without a word limit, since CheckInputFunction updates the counter
            // when a limit is set; a negative remainder leaves the counter as it was.
            if (NeedCountLetter && Max_Word_Count <= 0)
            {
                int cout = txt_fl.maxLength - str.Length;
                if (cout >= 0)
                {
                    Count_Letters.Text = (txt_fl.maxLength - str.Length) + DogsGameDefines.LettersNum_Limited_SHOW_Text;
                }
            }
            
            return str;
        }

        /// <summary>
        /// The clear runs 0.02 seconds after the click, in a coroutine, rather than inside this
        /// handler.
        /// </summary>
        public void ClearTextFieldClick(UIButton btn)
        {
            StartCoroutine(LatelyClearBtnCoroutine());
        }
        IEnumerator LatelyClearBtnCoroutine()
        {
            yield return new WaitForSeconds(0.02f);
            last_input_length = 0;
            txt_fl.Text = string.Empty;
            if (NeedClearBtn)
            ClearBtn.Hide(true);
            // Focus is cleared and then set back to the field, so typing can go on after the
            // clear.
            UIManager.instance.FocusObject = null;
            UIManager.instance.FocusObject = txt_fl;
        }

        public delegate string CheckCharDelegate(string str);
        private CheckCharDelegate CheckCharDele;
        public void AddCheckCharDele(CheckCharDelegate del)
        {
            // Adds to any handlers already registered rather than replacing them.
            CheckCharDele =CheckCharDele + del; 
        }

    }
