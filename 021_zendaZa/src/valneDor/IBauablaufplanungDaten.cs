/*
 * Holds a name and a location ID that is left-padded with zeros to three characters.
 */
namespace valneDor
{
public class IBauablaufplanungDaten
{
private string Name;
private string OrtID;

public   IBauablaufplanungDaten()
{
}
public string _Name
{
get
{
return   Name;
}
set
{
 Name = value;
}
}

public string _OrtID
{
get
{
return OrtID;
}
set
{
 OrtID = value.PadLeft(3, '0');
}
}
}
} // end namespace: valneDor
