/*
 * Declares an internal class with no members.
 */
using resourcemessage;
using Assets.Resources.Config;
using roommessage;
using Assets.Scripts.Manager;


 

class BagData
{
}
