/*
 * A FairyGUI window that builds its content from the Basics package and refills a list with six
 * numbered buttons each time it is shown.
 */
using FairyGUI;

public class Window1 : Window
{
    public Window1()
    {
    }

    override protected void OnInit()
    {
        this.contentPane = UIPackage.CreateObject("Basics", "WindowA").asCom;
        this.Center();
    }

    override protected void OnShown()
    {
        GList list = this.contentPane.GetChild("n6").asList;
        // Returning earlier items to the pool keeps repeated showings from stacking more than six
        // buttons.
        list.RemoveChildrenToPool();

        for (int i = 0; i < 6; i++)
        {
            GButton item = list.AddItemFromPool().asButton;
            item.title = string.Empty + i;
            item.icon = UIPackage.GetItemURL("Basics", "r4");
        }
    }
}
