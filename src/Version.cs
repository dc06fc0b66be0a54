/*
 * Abstract asset exposing a version string; the MoPub subclass returns a fixed constant.
 */
using UnityEngine;

public abstract class Version : ScriptableObject {
    public abstract string Number { get; }
}

public class MoPubSDKVersion : Version {
    private const string _number = "5.4.1";
    public override string Number {
        get { return _number; }
    }
}
