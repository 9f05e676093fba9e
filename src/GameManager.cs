/*
 * Handles scene changes, the pause menu, muting and saving the player's position. Awake restores
 * normal time and, in the scene named SampleScene, moves the player to the X and Y stored in
 * PlayerPrefs. QiutGame and OnApplicationQuit write that position back under the same keys.
 * PauseButton and ResumeButton swap which menu buttons are shown and freeze or restore time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{

    [SerializeField] private AudioSource source;
    [SerializeField] private AudioClip WinSound;
    [SerializeField] private AudioClip ClickSound;
    [SerializeField] private AudioClip IdleSound;
    [SerializeField] private AudioClip FallSound;
    [SerializeField] private AudioClip JumpSound;
    [SerializeField] private AudioClip WalkSound;
    [SerializeField] private GameObject pauseButton;
    [SerializeField] private GameObject resumeButton;
    [SerializeField] private GameObject quitButton;
    [SerializeField] private GameObject musicToggleButton;
    [SerializeField] private GameObject mainMenuButton;
    [SerializeField] private GameObject loadButton;
    private Scene currentScene;
    private string sceneName;

    public Transform PlayerTransform;

    private void Awake()
    {
        // Time.timeScale carries over between scenes, so a scene opened from the pause menu would
        // otherwise start frozen at 0.
        Time.timeScale = 1;   
        currentScene = SceneManager.GetActiveScene();
        sceneName = currentScene.name;   
        if (sceneName == "SampleScene")
        {
            LoadGame();
        }
    }

    private void Update()
    {
    }


    public void LoadGame()
    {                   
        // Keys that were never saved read as 0, so a first run places the player at the origin; Z
        // is 0 with this two-argument constructor.
        PlayerTransform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"));    
        Debug.Log(PlayerPrefs.GetFloat("PlayerX"));
        Debug.Log(PlayerPrefs.GetFloat("PlayerY"));
    }

    public void QiutGame()

    {
        // Saves only from SampleScene, the same scene where Awake restores the position.
        if(sceneName == "SampleScene")
        {
            PlayerPrefs.SetFloat("PlayerX", PlayerTransform.transform.position.x);
            PlayerPrefs.SetFloat("PlayerY", PlayerTransform.transform.position.y);
        }
        Application.Quit();        
    }

    private void OnApplicationQuit()
    {
        if (sceneName == "SampleScene")
        {
            PlayerPrefs.SetFloat("PlayerX", PlayerTransform.transform.position.x);
            PlayerPrefs.SetFloat("PlayerY", PlayerTransform.transform.position.y);
        }
    }

    public void MainMenu()
    {
        SceneManager.LoadScene(0);       
    }
    public void PlayGame()
    {
        SceneManager.LoadScene(1);       

    }
    public void PauseButton()
    {
        pauseButton.gameObject.SetActive(false);                      
        resumeButton.gameObject.SetActive(true);
        mainMenuButton.gameObject.SetActive(true);       
        quitButton.gameObject.SetActive(true);
        musicToggleButton.gameObject.SetActive(true);
        loadButton.gameObject.SetActive(true);

        // Stops physics and deltaTime-scaled motion, while UI input keeps working so the shown
        // buttons still respond.
        Time.timeScale = 0;
    }

    public void ResumeButton()
    {
        Time.timeScale = 1;
        pauseButton.gameObject.SetActive(true);
        mainMenuButton.gameObject.SetActive(false);
        quitButton.gameObject.SetActive(false);
        resumeButton.gameObject.SetActive(false);
        musicToggleButton.gameObject.SetActive(false);
        loadButton.gameObject.SetActive(false);
    }

    public void MusicToggle()
    {

        // Any nonzero level, such as 0.5, counts as on and goes to 0; unmuting always restores
        // full volume 1.
        if (AudioListener.volume != 0)
        {

            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;            
        }
    }

    public void OnClick()
    {
        // PlayOneShot plays over whatever the source is already playing instead of replacing its
        // clip.
        source.PlayOneShot(ClickSound);
    }
}
