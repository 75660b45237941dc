/*
 * Contract for UI panels: accept any data object and report HideMainUI.
 */
using UnityEngine;

public interface IBaseUI
{
    void SetData(object data);
    bool HideMainUI { get; }
}
