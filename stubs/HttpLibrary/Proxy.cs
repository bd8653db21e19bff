/*
 * Stand-in for the outside library CreatorDevelopment.HttpLibrary: the proxy a request may be sent
 * through. The program calls none of its members, so it adds none to WebProxy's.
 */
using System.Net;

namespace CreatorDevelopment.HttpLibrary
{
    public class Proxy : WebProxy
    {
    }
}
