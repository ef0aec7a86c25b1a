/*
 * Stand-in for ModelReplacementAPI: the base class of a suit's model replacement, which builds the
 * model when the component wakes, and the table of suit names to replacement classes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ModelReplacement;

public abstract class BodyReplacementBase : MonoBehaviour
{
    public bool UseNoPostProcessing;
    public bool GenerateViewModel;

    /// <summary>
    /// Null until Awake has built it.
    /// </summary>
    public GameObject? Model { get; private set; }

    protected abstract GameObject LoadAssetsAndReturnModel();

    private void Awake() => Model = LoadAssetsAndReturnModel();
}

public static class ModelReplacementAPI
{
    /// <summary>
    /// Suit names match ignoring case; a later registration of a name replaces the earlier one.
    /// </summary>
    public static readonly Dictionary<string, Type> RegisteredSuits = new(StringComparer.OrdinalIgnoreCase);

    public static void RegisterSuitModelReplacement(string suitName, Type type) => RegisteredSuits[suitName] = type;
}
