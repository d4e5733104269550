/*
 * Gives one shared object for editing 3D bodies in the current master project. Here it removes
 * body containers and then refreshes the project's body list, data nodes and graphics.
 */
using System.Collections.Generic;

using caltaBex;


namespace zendaZa.ixderen.Koerper3DFunctions
{
    public class baseModul3DKoerperEdit

    {

        #region Singleton-Pattern

        /// <summary>
        /// Set by the constructor and by the first read of _Instance, then reused on every later
        /// read.
        /// </summary>
        private static baseModul3DKoerperEdit _instance = null;

        private  baseModul3DKoerperEdit()
        {
            baseModul3DKoerperEdit._instance = this;
        }

        public static baseModul3DKoerperEdit _Instance
        {
            get
            {
                if (baseModul3DKoerperEdit._instance == null)
                {
                    baseModul3DKoerperEdit._instance = new baseModul3DKoerperEdit();
                }

                return baseModul3DKoerperEdit._instance;
            }
        }

        #endregion Singleton-Pattern






        #region Vizible-Methods

     

        
        public  void EstablishConnection()
        {

           
        }


    


        public bool RemoveKoerper(List<torvaRel.VolumeObjectConstructionContainer> constructionContainers)
        {

            



            foreach (var c in constructionContainers)
            {
               // The result of each removal is kept only in a local, and the method returns true
               // in every case.
               var result =    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.Remove3DKoerper(c);
            }

            // The refreshes run only after all removals, so the reloaded bodies, project nodes and
            // graphics reflect every removed container.
            projectManagermentUI._Instance.CallReload3DKoerper();

            torvaRel.CommonData3DKoerperTool.UpdateProjectDataNodes();


            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

            return true;
        }



        #endregion
    }



}
