/*
 * Shows a title naming the role's map, then checks every frame until MapLoaded holds a handler.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// Loads the map the role is on, then raises MapLoaded.
/// </summary>
public class LoadingMap : UserControl
{
    private TextBlock Title;
    public EventHandler MapLoaded;

    protected override void InitializeComponent()
    {
        Title = new TextBlock();
        Container.Children.Add(Title);
    }

    private void Start()
    {
        Title.Text = Global.GetLang("加载地图 ") + ConfigSettings.GetMapNameByCode(Global.Data.roleData.MapCode);
    }

    private void Update()
    {
        if (MapLoaded == null)
            return;
        EventHandler loaded = MapLoaded;
        // Clearing the field before the call makes the handler run only once before the object is
        // destroyed.
        MapLoaded = null;
        loaded(this, EventArgs.Empty);
        Destroy(gameObject);
    }
}
