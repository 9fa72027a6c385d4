// Stands in for EZGUI's UIPanelTab: a tab button tied to a panel; the game only declares fields of this type.
using UnityEngine;

public class UIPanelTab : MonoBehaviour
{
}
