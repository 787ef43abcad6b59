/*
 * Loads scenes by build index: nextLevelBtn loads the scene after the active one, and RepeatBtn
 * reloads the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManageCanvas : MonoBehaviour
{
    /// <summary>
    /// 下一关
    /// </summary>
    public void nextLevelBtn()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    /// <summary>
    /// 重新开始
    /// </summary>
    public void RepeatBtn()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
