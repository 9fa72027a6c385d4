/*
 * Holds one street house's objects and numeric IDs; every index field starts at -1 until assigned.
 */
using UnityEngine;

public class HOUSE_TAG {
    public int House_ID;
    public GameObject House;
    public GameObject Chest;
    public int Player_House_NO = -1;
    public int House_Num_ID = -1;
    public int Yard_Style_ID = -1;
    public int Yard_Num_ID = -1;
    public int Resi_Info_ID = -1;
}
