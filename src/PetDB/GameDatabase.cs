/*
 * Declares a database exception that carries a content string, and a player record that holds
 * account and progress values as properties with one backing field each.
 */
using System;

// 数据库操作。

namespace PetDB{
    public class DBException: Exception
    {
        /// <summary>
        /// The content is kept in this field and returned by GetContent. It is not passed to the
        /// base Exception, so Message does not include it.
        /// </summary>
        private string _content = null;

        public DBException(string content)
        {
            _content = content;
        }

        public string GetContent()
        {
            return _content;
        }
    }

    /// <summary>
    /// The properties perform no checks on assigned values; each setter stores its value as given.
    /// </summary>
    public class DBPlayerItem:ICommand
    {
        /// <summary>
        /// Name and Head start as the literal strings "Name" and "Head"; the int fields start at 0
        /// and IDContent starts at null.
        /// </summary>
        private string _Name = "Name";
        private string _Head = "Head";
        private int _ID;
        private int _Diamonds;
        private int _Golds;
        private int _Level;
        private int _Exp;
        private int _Bones;
        private int _Friends;
        private int _Dogs;
        private int _Prosperity;
        private string _IDContent;

        public int ID
        {
            set{_ID = value;}
            get{return _ID;}
        }

        public string IDContent
        {
            set{_IDContent = value;}
            get{return _IDContent;}
        }

        public string Name
        {
            set{_Name = value;}
            get{return _Name;}
        }

        public string Head
        {
            set{_Head = value;}
            get{return _Head;}
        }

        public int Diamonds
        {
            set{_Diamonds = value;}
            get{return _Diamonds;}
        }

        public int Golds
        {
            set{_Golds = value;}
            get{return _Golds;}
        }

        public int Level
        {
            set{_Level = value;}
            get{return _Level;}
        }

        public int Exp
        {
            set{_Exp = value;}
            get{return _Exp;}
        }

        public int Bones
        {
            set{_Bones = value;}
            get{return _Bones;}
        }

        public int Friends
        {
            set{_Friends = value;}
            get{return _Friends;}
        }

        public int Dogs
        {
            set{_Dogs = value;}
            get{return _Dogs;}
        }

        public int Prosperity
        {
            set{_Prosperity = value;}
            get{return _Prosperity;}
        }
    }
}
