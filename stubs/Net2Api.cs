// SKELETON: stand-in for the Paxton Net2 server, to be written
namespace Net2Base
{
	public class Net2Api : Dialogs.ConfigOptions
	{
	}
}
