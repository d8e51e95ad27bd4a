/*
 * Spawns pickups, enemies and a golden target under the Spawn-tagged object while the manager's
 * timer is above 0 and no more than 60. Two clocks advance each physics step. tiempo is compared
 * against a random interval between minTime and maxTime. tiempoDorado is compared against a whole
 * number of seconds from 20 to 49. Each regular spawn creates one random pickup and one random
 * enemy, each at a random position and tilt.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {
    public GameObject[] spawnObjeto;
    public GameObject[] enemigos;
    public GameObject jonnyDorado;
    private float rotacionRandom;
    private float tiempo, tiempoDorado, tiempoDeSpawn, tiempoDeSpawnDorado;
    public float maxTime = 5, minTime = 3;

    private ManagerXTiempo managerXtiempospawn;
    private void Start()
    {
        RandomTime();
        tiempo = minTime;
    }

    private void FixedUpdate()
    {
        // Reads the manager each physics step so the spawn checks use its current timer.
        managerXtiempospawn = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();

        // Both clocks keep growing while the round is idle, so the first regular spawn happens in
        // the first step after Comenzar.
        tiempo += Time.deltaTime;
        tiempoDorado += Time.deltaTime;
        if (tiempo >= tiempoDeSpawn && managerXtiempospawn.tiempoDeJuego > 0 && managerXtiempospawn.tiempoDeJuego <= 60)
        {
            SpawnObjecto();
            SpawnEnemigos();
            // This also rerolls the golden interval, so the golden target's due time changes after
            // every regular spawn.
            RandomTime();
        }
        if (tiempoDorado >= tiempoDeSpawnDorado && managerXtiempospawn.tiempoDeJuego > 0 && managerXtiempospawn.tiempoDeJuego <= 60)
        {
            SpawnJonnyDorado();
            // This also rerolls the regular interval.
            RandomTime();
        }

    }

    void SpawnObjecto()
    {
        RotacionRandom();
        // The clock is reset to 3 instead of 0, which shortens the next wait by three seconds.
        // With an interval of 4.2, the next spawn comes 1.2 seconds later.
        tiempo = 3;
        // The integer overload gives x and y from -500 to 499. SetParent with false keeps these as
        // local coordinates under the Spawn object.
        GameObject spawnObjetos = Instantiate(spawnObjeto[Random.Range(0, spawnObjeto.Length)], new Vector3(Random.Range(-500, 500), Random.Range(-500, 500)), Quaternion.Euler(new Vector3(0, 0, rotacionRandom)));
        spawnObjetos.transform.SetParent(GameObject.FindGameObjectWithTag("Spawn").transform, false);
    }

    void SpawnEnemigos()
    {
        
        RotacionRandom();
        // Same reset to 3 as in SpawnObjecto, since both run in the same spawn step.
        tiempo = 3;
        GameObject spawnObjetos = Instantiate(enemigos[Random.Range(0, enemigos.Length)], new Vector3(Random.Range(-500, 500), Random.Range(-500, 500)), Quaternion.Euler(new Vector3(0, 0, rotacionRandom)));
        spawnObjetos.transform.SetParent(GameObject.FindGameObjectWithTag("Spawn").transform, false);
    }

    void SpawnJonnyDorado()
    {
        tiempoDorado = 0;
        // The golden target enters at x = -600 with y from -450 to 449. No new rotation is rolled
        // here, so it reuses the tilt from the last regular spawn.
        GameObject desplazamientoHor = Instantiate(jonnyDorado, new Vector3(-600, Random.Range(-450,450)), Quaternion.Euler(new Vector3(0, 0, rotacionRandom)));
        desplazamientoHor.transform.SetParent(GameObject.FindGameObjectWithTag("Spawn").transform, false);

    }
    void RandomTime()
    {
        tiempoDeSpawn = Random.Range(minTime, maxTime);
        // The integer overload returns whole seconds from 20 to 49.
        tiempoDeSpawnDorado = Random.Range(20, 50);
    }


    void RotacionRandom()
    {
        // The integer overload gives a whole-degree tilt from -17 to 16.
        rotacionRandom = Random.Range(-17, 17);
    }







}
