/*
 * Pairs a status int with a Form; it has no logic.
 */
using UnityEngine;

public class FormActiveRes
{
    public int status
    {
        get;
        set;
    }

    public Form form
    {
        get;
        set;
    }
}
