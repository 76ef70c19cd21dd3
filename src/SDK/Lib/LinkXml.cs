/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace SDK.Lib
{
public class LinkXml
{

    public LinkXml()
    {

    }


}
}
