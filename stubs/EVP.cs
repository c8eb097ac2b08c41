// Stand-in for the vehicle camera of the EVP vehicle physics package: it only holds its target.
using UnityEngine;

namespace EVP
{
    public class VehicleCameraController : MonoBehaviour
    {
        public Transform target;
    }
}
