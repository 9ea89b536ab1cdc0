namespace Assets.Resources.Config
{
    public  interface VoBase
    {

        /// <summary>
        /// Reads or writes a value by string key, per implementer.
        /// </summary>
        object this[string s] {get; set;}
    }
}
