namespace RalteLor.Mobile.Model
{
    /// <summary>
    /// An item of the app's property lists (App.properties, App.listOfLocations).
    /// </summary>
    public class Property
    {
    }
}
