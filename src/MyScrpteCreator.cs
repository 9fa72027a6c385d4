/*
 * Converts a text listing of string fields into XML-style Data lines once, in Start. Each line
 * containing "public" is split on spaces, and the field named by token 7 is read by reflection
 * from the DogsGameDefines type. One element with that name, the field's runtime value, the line's
 * own token 9 and the line index is written to an output file, while lines that do not fit are
 * logged instead.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.IO;


public class MyScrpteCreator : MonoBehaviour {
    public static string dogsgamedefinetext = "Reply_Btn_Show_Text|Post_Btn_Show_Text|Send_Btn_Show_Text|Delete_Btn_Show_Text";
    public static string myoutputfont = "  = "+'"' + '"'+";";
	// Use this for initialization
	void Start () {
        // GetValue is later given a string only as an instance argument, which reflection ignores
        // for static and const fields.
        Type typeClass = Type.GetType("DogsGameDefines");
        object testobj = "DogsGameDefines";
        try
        {
            FileStream rfs = new FileStream(@"C:\Users\Administrator\Desktop\fsf.txt", FileMode.Open);
            FileStream fs = new FileStream(@"C:\Users\Administrator\Desktop\aaa.txt", FileMode.Create);

            StreamReader bw = new StreamReader(rfs );
            string s = bw.ReadToEnd();
            bw.Close();
            string[] mytextline =s.Split('\n');
            StreamWriter sw = new StreamWriter(fs);
            sw.AutoFlush = true;
            for (int i = 0; i < mytextline.Length; i++)
            {
                if (mytextline[i].Contains("public"))
                {
                    // Leading spaces become empty tokens, so with four spaces of indent, "public
                    // static string X = v" puts "public" at index 4, X at 7 and v at 9; lines with
                    // 9 or fewer tokens are only logged.
                    string[] _tmpstr = mytextline[i].Trim('"').Split(' ');

                    if (_tmpstr.Length > 9)
                    {
                        FieldInfo ixg = typeClass.GetField(_tmpstr[7].Trim('\n', ' '));
                        if (ixg == null)
                        {
                            Debug.Log(i + "ss" + mytextline[i].Trim('"'));
                        }
                        else
                        {
                            // EnText is the field's value with newlines written as \n, CnText is
                            // token 9 with its own quotes and trailing line breaks trimmed, and
                            // TextID is the line index; semicolons are then stripped from the
                            // whole element.
                            string defintext = " <Data" + " Info=" + '"' + _tmpstr[7] + '"' + " EnText=" + '"' + ixg.GetValue(testobj).ToString().Replace("\n",@"\n") + '"' + " CnText=" + _tmpstr[9].TrimEnd('\n','\r') + " TextID=" + '"' + i + '"' + "/>";
                            sw.WriteLine(defintext.Replace(";", string.Empty));
                        }
                    }
                    else
                    {
                        Debug.Log(i + "!!!!!!" + mytextline[i].Trim('"'));
                    }
                }    
            }
            Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!~~~~~~~~~~~~~~~~~~finish!!!!!!!!!!!!!");
            sw.Close();
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
            Debug.Log(e.Source);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
