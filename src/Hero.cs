using UnityEngine;

public class Hero : MonoBehaviour
{
    CharacterController controller; // переменная для контроллера
    public GameObject obj; // обьект -камера
    public GameObject flashlight;
    Vector3 dir;
    float rotY;
    float rotx;
    public float speed = 2;
    public float rootSpeed = 100;
    public float gravity = 10;
    

    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>(); //получаем у обьекта с игроком компонент с контроллером
        Vector3 angles = obj.transform.eulerAngles; // получаем угол
        // Pitch starts from the camera's x angle and yaw from its y angle, so the initial view is
        // kept.
        rotY = angles.x; 
        rotx = angles.y; // определяем поворот оборудования относительно его осей игрока
    }

    // Update is called once per frame
    void Update()
    {
        float moveX = Input.GetAxis("Horizontal"); //определяем кнопки нажатия
        float moveY = Input.GetAxis("Vertical");

        if (transform) // если есть объект для работы
        {
            // The horizontal axis turns the body and advances the camera yaw by the same amount,
            // so the view stays aligned with the body.
            rotx += moveX * speed;    //определяем смещение по оси Х умножая на скорость
            transform.Rotate(0, speed * moveX, 0);    // плавный поворот обьекта
        }
        if (moveY != 0) //если клавиша нажата
            {
                // The downward component grows by gravity on every moving frame. The forward step
                // is speed * axis * deltaTime in local space.
                dir = transform.TransformDirection(0, dir.y -= gravity, speed * moveY * Time.deltaTime); //задаём вектор движения
            }

        if(moveY != 0) // если нажатие есть
        {
        controller.Move(dir); // то выполняем перемещение в пространстве
        }

         if(obj) // если есть объект
        {
            rotY -= Input.GetAxis("Mouse Y") * rootSpeed *Time.deltaTime; // меняем поведение обьекта 
            // Pitch is clamped to ±70 degrees so the view cannot flip over.
            rotY = Mathf.Clamp(rotY, -70, 70); // даём ограничения 

            Quaternion rotation = Quaternion.Euler(rotY, rotx, 0); // поворачиваем камеру относительно мыши
            obj.transform.rotation = rotation; //поворачиваем объект указывая направление,остальные параметры зафиксированы

            // The flashlight gets the camera's rotation so the beam follows the gaze.
            flashlight.transform.rotation = rotation; //поворачиваем объект указывая направление,остальные параметры зафиксированы
        } 
    }
}
