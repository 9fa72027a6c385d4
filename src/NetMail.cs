/*
 * Handles mail replies and pushes: unread notices, mail list pages, deleting, sending and taking
 * attachments. Mail data lives in GameData (HasUnReadMail and the MailList methods) and is
 * displayed through UIHouse. A newly received mail makes this handler request page 1 of the mail
 * list again through NetControl. The unread flag is always set, but only the backyard and house
 * scenes show the new-mail notice.
 */
using UnityEngine;
using protocol;

using P = protocol;

public class NetMail : P.MailProto.ClientRequest.IReceiveRequest
{
    private static NetMail sInstance;
    public static NetMail instance
    {
        get
        {
            if (sInstance == null) 
            { 
                sInstance = new NetMail(); 
            } 
            return sInstance;
        } 
    }


    public void On_BS2C_HasUnreadMail(int sessionID)
    {
        Debug.Log("On_BS2C_HasUnreadMail");
		
		// The unread flag is set in every scene, but only the backyard and house scenes tell
		// UIHouse. The other listed scenes, and any unlisted scene, leave the display alone.
		if(GameData.instance != null)
		{
			GameData.instance.HasUnReadMail = true;
			
			switch(UnityEngine.Application.loadedLevelName)
			{
			  case "backyard":
			  case "house":
			         UIHouse.instance.HasNewUnreadMail();
					break;
			  case "street":
			  case "friendshouse":
			  case "friendsbackyard":
			  case "park":
				    break;
			}
		}
		
    }
    
    public void On_BS2C_GetMyMailListOK(byte pageno, byte totalpage, P.PtCntUserMailList maillist, int sessionID)
    {
        Debug.Log("On_BS2C_GetMyMailListOK" + maillist.Count);

        // Passes the paging values and the list unchanged to GameData, which holds the mail list.
        GameData.instance.MailListReceiveMailData(pageno, totalpage, maillist);
    }
    public void On_BS2C_GetMyMailListFail(P.PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
        Debug.Log("On_BS2C_GetMyMailListFail");
    }

    public void On_BS2C_DelMailFail(P.PtKeyValueInfo errinfo, long mailid, int sessionID)
    {
        Debug.Log("On_BS2C_DelMailFail");
    }
    public void On_BS2C_DelMailOK(long mailid, int sessionID)
    {
        Debug.Log("On_BS2C_DelMailOK");
        // GameData removes the entry before the house UI drops it.
        GameData.instance.MailListDelMail(mailid);

        UIHouse.instance.DeleteAMail(mailid);
    }

    public void On_BS2C_SendMailFail(P.PtKeyValueInfo errinfo, int targetuserid, string title, string context, P.PtCntMailAttachSendList attachsendlist, int sessionID)
    {
        Debug.Log("On_BS2C_SendMailFail");
        UIHouse.instance.ExcptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
    }
    public void On_BS2C_SendMailOK(int targetuserid, int sessionID)
    {
        Debug.Log("On_BS2C_SendMailOK");
			// On success, the mailbox shows a note and is reset to its default state.
			UIHouse.instance.ExcptionWindowShow(DogsGameDefines.MailBox_Send_Sucess_NOTE, true);
       UIHouse.instance.MailBoxToDefalutState();
    }

    public void On_BS2C_HasReceiveOneMail(long mailid, string sendrolename, int sessionID)
    {
        Debug.Log("On_BS2C_HasReceiveOneMail");

        // Requests the first mail page again so the new mail can appear in the list.
        NetControl.instance.netbase.GetMyMailList(1);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.MailBoxDetailInsertNewMail();
		}
		
		// Follows the same scene rule as On_BS2C_HasUnreadMail.
		GameData.instance.HasUnReadMail = true;
		
       switch(UnityEngine.Application.loadedLevelName)
		{
		  case "backyard":
		  case "house":
			         UIHouse.instance.HasNewUnreadMail();
					break;
			  case "street":
			  case "friendshouse":
			  case "friendsbackyard":
			  case "park":
				    break;
		}
    }

    public void On_BS2C_RecvMailAttachFail(P.PtKeyValueInfo errinfo, long mailid, byte attachid, int sessionID)
    {
        Debug.Log("On_BS2C_RecvMailAttachFail");
    }
    public void On_BS2C_RecvMailAttachOK(long mailid, byte attachid, int recvedcash, int recvedgold, int recvedgem, P.PtCntUserGoodsList recvedgoodslist, int sessionID)
    {
        Debug.Log("On_BS2C_RecvMailAttachOK");
		
		if(UIHouse.instance != null)
		{
			 UIHouse.instance.ExcptionWindowShow(DogsGameDefines.MailBox_Accept_Attach_NOTE, true);
		}
			// Marks the attachment as taken in GameData between the two guarded UI calls. The
			// received amounts and goods list are not read here.
			GameData.instance.MailListTakeAttachUpdate(mailid);

			if(UIHouse.instance != null)
			{
			    UIHouse.instance.TakeAMailAttacth();	
			}
    }

    public void On_BS2C_RecvMailAllAttachFail(P.PtKeyValueInfo errinfo, long mailid, int sessionID)
    {
        Debug.Log("On_BS2C_RecvMailAllAttachFail");
    }
    /// <summary>
    /// Taking all attachments only logs; GameData is not updated here.
    /// </summary>
    public void On_BS2C_RecvMailAllAttachOK(long mailid, int recvedcash, int recvedgold, int recvedgem, P.PtCntUserGoodsList recvedgoodslist, int sessionID)
    {
        Debug.Log("On_BS2C_RecvMailAllAttachOK");
    }
}
