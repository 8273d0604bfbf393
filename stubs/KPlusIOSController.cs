// Stand-in for the phone SDK's iPhone controller: an empty type, as the game only declares it.
public class KPlusIOSController
{
}
