/*
 * Shows or hides a receiver selection window and fills its list with one button per online friend.
 * A static property finds and caches the scene's single instance. Start loads the default avatar
 * textures and item prefabs that the list builder uses, and each button sends its tap to a chat
 * method with the friend's user ID attached.
 */
using System;
using UnityEngine;
using protocol;

public class SelectectionBar:MonoBehaviour
{
     private static SelectectionBar sInstance = null;  
        /// <summary>
        /// Found on first access with FindObjectOfType and cached; it stays null if no
        /// SelectectionBar is in the scene, and a null result is searched again on the next access.
        /// </summary>
        public static SelectectionBar instance  
        {  
            get   
            {  
                if (sInstance == null)
                {
                    sInstance = FindObjectOfType(typeof(SelectectionBar)) as SelectectionBar;
                }  
                return sInstance ;  
            }  
        }

        private string info_text;
        private int info_num; 
        private bool barshowflag = false;

        
        private UnityEngine.Object selectfriendsendmover;

        public GameObject little_trangle;
        public GameObject DetailSelection_Window;
        public UIScrollList Detail_SlectList;

        private UnityEngine.Object selectattachsendmover;
        private Texture2D Default_Boy_Image;
        private Texture2D Default_Girl_Iamge;

        #region public 
        public string Info { get { return info_text; } }
        public int Info_Num { get { return info_num; } }
        public bool BarShowFlag { get { return barshowflag; } }
        #endregion
       
        public void ResetData()
        {
            ClearInfo();
        }
        #region private 
        void ClearInfo()       
        {          
            info_text = string.Empty;         
            // -1 marks no number set; ClearInfo also empties Detail_SlectList.
            info_num = -1;
            Detail_SlectList.ClearList(true);
        }

        #endregion

        // Use this for initialization
     
        void Start()    
        {            
            Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");   
            Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");

            selectfriendsendmover = Resources.Load("New Prefab/mail_box/SendMailSelectionFriend Mover");
            selectattachsendmover = Resources.Load("New Prefab/mail_box/SendMailSelectionGood Mover");
        }

        // Update is called once per frame
        void Update()    
        {  
        }
        #region 选择接收方列表
  
        public void OpCloseSelectReceiveFriendFuction(bool isshow)
        {
            // Opening clears and rebuilds the list each time, so it reflects the friends online at
            // that moment.
            if (isshow)
            {
                barshowflag = true;
                Detail_SlectList.ClearList(true);
                DetailSelection_Window.transform.localPosition = new Vector3(-100f, 150f, -150f); 
                // The triangle's y is 150 - 93 = 57 in both states; only its x moves, from -300
                // when open to 0 when closed.
                little_trangle.transform.localPosition = new Vector3(-300f, 150f-93f, -5f);
                CreatChatSelectFriendList();
            }
            else
            {
                barshowflag = false;
                // Hiding moves the window up to y 1000 rather than deactivating it.
                DetailSelection_Window.transform.localPosition = new Vector3(0,1000f,-150f);
                little_trangle.transform.localPosition = new Vector3(0,150f - 93f, -5f);
                Detail_SlectList.ClearList(true);
            }
        }

        private void CreatChatSelectFriendList()
        {
            foreach (var  friend   in GameData.instance.FriendList.Values)
                {
                    // Friends with C_IsOnline equal to 0 are left out.
                    if (friend.C_IsOnline == 0)
                    {
                        continue;
                    }
                    // Relies on the prefab loaded in Start, so this must not run before Start.
                    GameObject obj = (GameObject)Instantiate(selectfriendsendmover);
                    UIListItemContainer item = obj.GetComponent<UIListItemContainer>();
                    item.name = friend.RoleName;

                    SimpleSprite icon = (SimpleSprite)HelperTool.FindChildGameObject(item.gameObject,"SendMailSelectFriend").GetComponent("SimpleSprite");
                    // Gender 1 picks the boy image; any other value picks the girl image.
                    icon.SetTexture((friend.Gender == 1) ? Default_Boy_Image : Default_Girl_Iamge);
                    // The icon is sized 86 by 86, with its pixel size taken from the girl image
                    // for either texture.
                    icon.Setup(86, 86, new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height));

                    UIButton item_obj = (UIButton)HelperTool.FindChildGameObject(item.gameObject, "SendMailSelectFriendItem").GetComponent("UIButton");
                    SpriteText item_name = (SpriteText)HelperTool.FindChildGameObject(item.gameObject, "SendMailSelectFriendName").GetComponent("SpriteText");

                    item_name.Text = friend.RoleName;
                    //set item selelct method
                    item_obj.Data = friend.FriendUserID;
                    // The friend's user ID is stored on the button, and taps go to
                    // Click_ChatSelectReceiver on UIChatBroad.instance.
                    item_obj.scriptWithMethodToInvoke = UIChatBroad.instance;
                    item_obj.methodToInvoke = "Click_ChatSelectReceiver";
                    Detail_SlectList.AddItem(item);
                  
                }
        }
    #endregion

}
