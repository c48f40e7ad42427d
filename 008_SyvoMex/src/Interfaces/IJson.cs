namespace SyvoMex.Interfaces
{
    /// <summary>
    /// An object that writes itself to JSON and reads itself back.
    /// </summary>
    public interface IJson
    {
        string toJson();
        bool fromJson(string json);
    }
}
