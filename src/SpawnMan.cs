/*
 * On disable, detaches the child SpritePlayer's name board and stops pending invokes and
 * coroutines on it and its dummyPlayer.
 */
using UnityEngine;

public class SpawnMan : MonoBehaviour 
{
    public int PoolSlotID;
    private SpritePlayer _player;

    void Start()
    {
        _player = GetComponentInChildren<SpritePlayer>();
    }
    void OnDisable()
    {
        // _player is set in Start, so a disable before Start does nothing.
        if (null == _player)
            return;
        if (null != _player.nameBoard)
            _player.RecycleNameBoard();
        _player.nameBoard = null;
        _player.nameBoardObj = null;
        _player.CancelInvoke();
        _player.StopAllCoroutines();
        if (_player.dummyPlayer != null)
        {
            _player.dummyPlayer.CancelInvoke();
            _player.dummyPlayer.StopAllCoroutines();
        }    
    }
}
