/*
 * Holds compile-time constants for the Google Play Games plugin: version keys as zero-padded
 * strings, the numeric and dotted plugin version, and the minimum Google Play services version
 * code and version constraint.
 */
using UnityEngine;

namespace GooglePlayGames
{

public class PluginVersion
{
    /* Constants for tracking the version of the Google Play Games plugin. */
    public const string VersionKeyCPP="00911";
    public const string VersionKeyU5="00915";
    public const string VersionKey27Patch = "00927a";
    public const string VersionKeyJarResolver = "00928";
    public const string VersionKeyNativeCRM = "00930";
    public const string VersionKeyJNIStats = "00934";
    public const int VersionInt=2356;
    public const string VersionString="0.9.34";
    public const string VersionKey = "00934";

    public const int MinGmsCoreVersionCode = 8487000;
    public const string PlayServicesVersionConstraint = "9+";
}

}
