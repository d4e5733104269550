/*
 * Generates the volumes of a part area from a construction heap: CreateVolumes rebuilds the heap
 * given to the constructor and wraps each resulting 3D volume in a VolumeDescription carrying the
 * heap's component type.
 */
using System;
using caldero;
using solsaBex;
using lorlaZa;
using zalroRia;
using callator;

namespace zendaZa.isl_bauabschnitte
{
    public class Bauabschnitt_Heap:Bauabschnitt_PartArea
    {
        private constructionHeap heap;
        public Bauabschnitt_Heap()
        {

        }
        public Bauabschnitt_Heap(constructionHeap parentHeap)
        {
            heap = parentHeap;
        }

        public void CreateVolumes()
        {
            if (heap == null)
            {
                throw new Exception("Fehler beim Erstellen der Volumen der Haufwerks-Geometrie");
            }
            heap.CreateHeap();
            // Clearing after CreateHeap means each call replaces the inherited list instead of
            // appending to it.
            CreatedVolumes.Clear();
            foreach (VolumeObject3D volumeObject in heap.Volumes)
            {
                var volDesc = new VolumeDescription(){ComponentType = heap.ComponentType};
                volDesc.SetVolumeByHeap(volumeObject);
                CreatedVolumes.Add(volDesc);
            }
        }
    }
}
