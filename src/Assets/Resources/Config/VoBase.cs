/*
 * Abstract base whose subclasses expose their values through a string-keyed get/set indexer.
 */
namespace Assets.Resources.Config
{
    public abstract class VoBase
    {

        public abstract object this[string s] {get; set;}
    }
}
