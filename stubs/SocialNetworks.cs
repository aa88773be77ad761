// Stand-in for the share plug-in, which is not rebuilt: it prints what it would share.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("SocialNetworks.ShareURL " + title + " " + url);
    }
}
