// Stands in for EZGUI's UIPanel: the ordinary panel (see UIPanelBase).
public class UIPanel : UIPanelBase
{
}
