/*
 * Keeps the schedule of one main group's construction sections. It turns the main group's part
 * areas and the process groups into Gantt data records, turns the stored dependencies into Gantt
 * dependency records, and pushes date changes along dependencies when a task is moved. A move runs
 * as TaskMoving, which fits the task's dates to the work-time calendar, and then
 * TaskMoveCompleted, which walks predecessor and successor links recursively and recomputes each
 * group's span from its members. The dependencies and processes lists are the stored model:
 * setSourcesInternaly rebuilds the Gantt sources from them, and the sources' add and remove events
 * keep them in sync. Snapshots of both lists let Cancel return to the state of the last load or
 * Save.
 */
using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.Linq;
using BauabschnittNormList = System.Collections.Generic.List<zendaZa.garvotor_bauabschnitte.Bauabschnitt_MainGroup>;
namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Serializable scheduling state for one main group: the Gantt data and dependency sources, the
    /// work-time calendar, and the stored dependency and process-group lists they are built from.
    /// </summary>
    public class Bauabschnitt_TimeManagement:caldero.SerializationInterface
    {
        /// <summary>
        /// Link to the main group whose plains and part areas supply the part-area records;
        /// MainGroup reads its Object, and GetTasks, GetDependencies and RefreshAfterLoading need
        /// it to be non-null.
        /// </summary>
        telsaLor.GenericGuidLink < Bauabschnitt_MainGroup > currentMainGroupLink = new telsaLor.GenericGuidLink < Bauabschnitt_MainGroup >( );

        /// <summary>
        /// Records shown in the Gantt view; setSourcesInternaly replaces this instance and moves
        /// the event subscriptions to the new one.
        /// </summary>
        private GanttDataSourceBauabschnitt dataSource;

        private GanttDependencySourceBauabschnitt dependencySource;

        /// <summary>
        /// Calendar that timeCalculation is built on; replacing it through the
        /// WorkTimeConfiguration setter also rebuilds timeCalculation, so both stay matched.
        /// </summary>
        private solvino.garvotor_workTime.WorkTimeConfiguration workTimeConfiguration;

        private solvino.garvotor_workTime.WorkTimeCalculation timeCalculation;


        /// <summary>
        /// Stored dependency model; it is serialized, is the input of GetDependencies, and is kept
        /// in step with dependencySource by DependencySource_RecordAdded and
        /// DependencySource_RecordRemoved.
        /// </summary>
        private List < BauabschnittDependency > dependencies = new List < BauabschnittDependency >( );

        /// <summary>
        /// Stored process groups; they are serialized and each one becomes a group record in
        /// GetTasks, while adding or removing group records in DataSource adds or removes the group
        /// here.
        /// </summary>
        private List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > > processes = new List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > >( );



        /// <summary>
        /// Snapshots taken by CreateRestoreState and put back by RestoreState; they are shallow
        /// copies, so they hold the same dependency and group objects as the live lists.
        /// </summary>
        List < BauabschnittDependency > _restoreDependencies = new List < BauabschnittDependency >( );

        List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > > _restoreProcesses = new List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > >( );




        /// <summary>
        /// Dependencies already applied during the current TaskMoveCompleted, keyed by
        /// (predecessor, successor). Each edge is applied at most once per move, which stops the
        /// recursion on cyclic dependency graphs.
        /// </summary>
        readonly Dictionary < (Guid predecessorGuid, Guid sucessorGuid), GanttDependencyRecordBauabschnitt > _SeenDependency = new Dictionary < (Guid predecessorGuid, Guid sucessorGuid), GanttDependencyRecordBauabschnitt >( );

        readonly Dictionary < Guid, GanttDataRecordBauabschnittBase< InterfaceReferenceGUID > > _SeenGroups = new Dictionary < Guid, GanttDataRecordBauabschnittBase< InterfaceReferenceGUID > >( );


        /// <summary>
        /// Builds empty sources with no main group; RefreshAfterLoading or LoadSources rebuild them
        /// once a main group is present, for example after deserialization.
        /// </summary>
        public Bauabschnitt_TimeManagement()
        {
            dataSource = new();
            dependencySource = new();
            workTimeConfiguration = new( new( ) );
            timeCalculation = new( workTimeConfiguration );

            registerDataSourceEvents();
            registerDependencySourceEvents();

        }

        /// <summary>
        /// At this point processes and dependencies still hold their empty field initializers, so
        /// the data source holds only part-area records and the dependency source is empty until
        /// the lists are filled and the sources rebuilt.
        /// </summary>
        public Bauabschnitt_TimeManagement(Bauabschnitt_MainGroup mainGroup)
        {
            if(mainGroup == null)
                throw new ArgumentNullException( A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(200163) );


            currentMainGroupLink           = new( mainGroup, false );

            // GetTasks reads MainGroup, so currentMainGroupLink must be set first.
            dataSource                     = GetTasks( this );

            dependencySource               = GetDependencies( this );
            workTimeConfiguration          = new( new( ) );
            timeCalculation                = new( workTimeConfiguration );

            // Subscriptions are made after both sources exist; the adds done while building them
            // therefore do not reach this class's handlers and do not add entries to processes a
            // second time.
            registerDataSourceEvents();
            registerDependencySourceEvents();
        }

        public GanttDataSourceBauabschnitt      DataSource { get => dataSource; private set => dataSource = value; }
        public GanttDependencySourceBauabschnitt      DependencySource { get => dependencySource; private set => dependencySource = value; }

        /// <summary>
        /// The setter wraps the value in a new link instead of changing the existing one.
        /// </summary>
        internal Bauabschnitt_MainGroup MainGroup { get => currentMainGroupLink.Object; private set => currentMainGroupLink = new( value, false );}

        public solvino.garvotor_workTime.WorkTimeConfiguration      WorkTimeConfiguration
        {
            get => workTimeConfiguration;

            private set
            {
                workTimeConfiguration           = value;

                timeCalculation                 = new( workTimeConfiguration );
            }
        }














        public void TaskMoveStarted()
        {
        }

        /// <summary>
        /// Called repeatedly while a bar is dragged; it rewrites the arg's dates to match the
        /// work-time calendar and sets DatesMoved when they change.
        /// </summary>
        public void TaskMoving(Bauabschnitt_TaskMoveArg taskMoveArg)
        {
            TimeSpan? taskDuration = null;

            if(DataSource.DataSourceIDs.ContainsKey( taskMoveArg.ProzessId ))
            {
                // A group bar keeps the work duration between its original start and finish, so
                // moving it shifts the whole span; other records use the duration carried in the
                // arg.
                if(DataSource.DataSourceIDs[ taskMoveArg.ProzessId ].IsGroup)
                {
                    taskDuration = timeCalculation.CalculateWorkDuration( taskMoveArg.OriginalTaskStart, taskMoveArg.OriginalTaskFinish );
                }
            }

            // CalculateEndDate returns the finish and gives back through realStart the start it
            // actually counted from, which may differ from the dragged start.
            DateTime newTaskFinish = timeCalculation.CalculateEndDate( taskMoveArg.currentTaskStart, taskDuration.HasValue ? taskDuration.Value : taskMoveArg.Duration, out DateTime realStart );

            // The arg is only rewritten when the calendar gives a different finish; the start is
            // replaced with realStart only in that case.
            if(newTaskFinish != taskMoveArg.currentTaskFinish)
            {
                taskMoveArg.DatesMoved = true;
                taskMoveArg.currentTaskStart = realStart;
                taskMoveArg.currentTaskFinish = newTaskFinish;
            }
        }

        /// <summary>
        /// Called once a move ends. It pushes the new dates to every task reachable through
        /// dependencies and then refits each group bar to its members. Any exception marks the move
        /// as cancelled and is rethrown to the caller.
        /// </summary>
        public void TaskMoveCompleted(Bauabschnitt_TaskMoveArg taskMoveArg)
        {
            bool endDateHelp = timeCalculation.CalculateEndDate( taskMoveArg.currentTaskStart, taskMoveArg.Duration, out DateTime startDate ) == taskMoveArg.currentTaskFinish;
            try
            {
                // The seen-edge set must start empty for each move, or edges applied in an earlier
                // move would be skipped.
                _SeenDependency.Clear( );



                // Predecessor dependencies are those whose successor is the moved task; the
                // predecessor task at the other end is recalculated backward from the moved task's
                // dates.
                List < GanttDependencyRecordBauabschnitt >  depsPre = GetPredecessorDependencies( taskMoveArg.ProzessId );


                List < GanttDependencyRecordBauabschnitt >  depsSucc = GetSuccessorDependencies( taskMoveArg.ProzessId );



                //Vorgänger

                foreach(GanttDependencyRecordBauabschnitt dependency in depsPre)
                {
                    CalculatePredecessor( dependency, taskMoveArg.currentTaskStart, taskMoveArg.currentTaskFinish, taskMoveArg.ProzessId );
                }

                //Nachfolger

                foreach(GanttDependencyRecordBauabschnitt dependency in depsSucc)
                {
                    CalculateSuccsessor( dependency, taskMoveArg.currentTaskStart, taskMoveArg.currentTaskFinish, taskMoveArg.ProzessId );
                }



                // Add throws ArgumentException if two process groups share a GUID; this lands in
                // the catch and cancels the move.
                Dictionary < Guid , Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > > groupDictionary = new();

                foreach(Bauabschnitt_ProcessGroup < IBauabschnittRecordProcessGroupable >  processGroup in processes)
                {
                    groupDictionary.Add( processGroup.GetID( ).GetGUID( ), processGroup );
                }






                // Group records are refitted after the propagation, so they see the members' final
                // dates. A group record whose IGuid is not among the process groups throws
                // KeyNotFoundException here.
                foreach(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > group in from x in DataSource where x.IsGroup select x)
                {
                    DateTime minStart = DateTime.MaxValue;

                    DateTime maxEnd = DateTime.MinValue;

                    // Members without a record in the data source are ignored. For example,
                    // members spanning 3..5 and 4..9 give minStart 3 and maxEnd 9.
                    foreach(IBauabschnittRecordProcessGroupable processGroupable in groupDictionary[ group.IGuid ].Processes)
                    {
                        if(DataSource.DataSourceIDs.ContainsKey( processGroupable.GetID( ).GetGUID( ) ))
                        {
                            GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > process = DataSource.DataSourceIDs[ processGroupable.GetID( ).GetGUID( ) ];

                            if(process.IStartDate < minStart)
                            {
                                minStart = process.IStartDate;
                            }

                            if(process.IFinishDate > maxEnd)
                            {
                                maxEnd = process.IFinishDate;
                            }
                        }
                    }

                    // With no member found, minStart stays at MaxValue and maxEnd at MinValue, so
                    // the test fails and the group keeps its dates; a span of zero length is also
                    // left alone.
                    if(minStart < maxEnd)
                    {
                        group.IStartDate = minStart;

                        group.IFinishDate = maxEnd;

                        // The duration is re-derived as work time over the new span so it matches
                        // the calendar and not the raw elapsed time.
                        group.IDuration =  timeCalculation.CalculateWorkDuration( group.IStartDate, group.IFinishDate );

                    }

                }
            }
            catch
            {
                taskMoveArg.Cancel = true;

                throw;
            }
        }








        /// <summary>
        /// Recalculates the successor end of a dependency from the driving task's start and finish,
        /// then continues from that successor with the driving task as lastID.
        /// </summary>
        private void CalculateSuccsessor(GanttDependencyRecordBauabschnitt dependency, DateTime currentTaskStart, DateTime currentTaskFinish, Guid prozessId)
        {
            bool isDependenceOfTask = dependency.IPredecessorGuid == prozessId;

            Guid calculatingGuid = dependency.ISuccessorGuid;

            // An edge already applied in this move ends this branch, so each edge is applied at
            // most once per move.
            if(_SeenDependency.ContainsKey( (dependency.IPredecessorGuid, dependency.ISuccessorGuid) ))
            {
                return;
            }

            _SeenDependency.Add( (dependency.IPredecessorGuid, dependency.ISuccessorGuid), dependency );


            // A successor GUID with no record in the data source is marked seen but not
            // recalculated, and the walk stops there.
            if(DataSource.DataSourceIDs.ContainsKey( calculatingGuid ))
            {
                GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > calculationCandidate = DataSource.DataSourceIDs[ calculatingGuid ];


                CalculateNewDateTimes( dependency.IDependencyType, dependency.ILag, currentTaskStart, currentTaskFinish, calculationCandidate );

                NextDependencies( calculatingGuid, calculationCandidate, prozessId );
            }
        }

        /// <summary>
        /// Forward rule for a successor: FinishToStart and StartToStart fix the successor's start
        /// at the driving finish or start plus lag and count its duration forward. FinishToFinish
        /// and StartToFinish fix the successor's end, at the driving start or finish plus lag, and
        /// count the duration backward. The successor's IDuration is kept in every case.
        /// </summary>
        private void CalculateNewDateTimes(DependencyType type, TimeSpan lag, DateTime currentTaskStart, DateTime currentTaskFinish, GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > calculationCandidate)
        {
            DateTime newStart;

            DateTime newEnd;

            switch(type)
            {
                case DependencyType.FinishToStart:
                {
                    DateTime beginDate = CalculateDateWithLag( currentTaskFinish, lag);

                    newEnd = timeCalculation.CalculateEndDate( beginDate, calculationCandidate.IDuration, out newStart );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;

                }
                break;
                case DependencyType.StartToStart:
                {
                    DateTime beginDate = CalculateDateWithLag( currentTaskStart, lag );

                    newEnd = timeCalculation.CalculateEndDate( beginDate, calculationCandidate.IDuration, out newStart );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
                case DependencyType.FinishToFinish:
                {
                    // This branch takes its anchor from currentTaskStart, not currentTaskFinish.
                    DateTime endDate = CalculateDateWithLag( currentTaskStart, lag );

                    newStart = timeCalculation.CalculateStartDate( endDate, calculationCandidate.IDuration, out newEnd );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
                case DependencyType.StartToFinish:
                {
                    DateTime endDate = CalculateDateWithLag( currentTaskFinish, lag );

                    newStart = timeCalculation.CalculateStartDate( endDate, calculationCandidate.IDuration, out newEnd );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
            }
        }

        /// <summary>
        /// Continues the walk from a task whose dates just changed: it follows every dependency
        /// touching id in both directions, skipping the ones that lead straight back to lastID, the
        /// task this step came from.
        /// </summary>
        private void NextDependencies( Guid id, GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > task, Guid lastID)
        {
            List < GanttDependencyRecordBauabschnitt >  depsPre = GetPredecessorDependencies( id );


            List < GanttDependencyRecordBauabschnitt >  depsSucc = GetSuccessorDependencies( id );

            //Vorgänger

            foreach(GanttDependencyRecordBauabschnitt dependency in depsPre)
            {
                // Skipping by GUID drops every predecessor edge from lastID, not just the edge
                // this step used; the seen set would also have caught that one.
                if(dependency.IPredecessorGuid == lastID)
                {
                    continue;
                }

                CalculatePredecessor( dependency, task.IStartDate, task.IFinishDate, id );
            }

            //Nachfolger

            foreach(GanttDependencyRecordBauabschnitt dependency in depsSucc)
            {
                if(dependency.ISuccessorGuid == lastID)
                {
                    continue;
                }

                CalculateSuccsessor( dependency, task.IStartDate, task.IFinishDate, id );
            }
        }

        /// <summary>
        /// Applies the lag through the work-time calendar rather than adding it as plain elapsed
        /// time; negative lags are passed by the backward rules.
        /// </summary>
        private DateTime CalculateDateWithLag(DateTime date, TimeSpan lag)
        {
            return timeCalculation.CalculateLagDate( date, lag, out _ );
        }

        /// <summary>
        /// Recalculates the predecessor end of a dependency from the driving task's dates, then
        /// continues from that predecessor with the driving task as lastID.
        /// </summary>
        private void CalculatePredecessor(GanttDependencyRecordBauabschnitt dependency, DateTime currentTaskStart, DateTime currentTaskFinish, Guid prozessId)
        {
            bool isDependenceOfTask = dependency.ISuccessorGuid == prozessId;

            Guid calculatingGuid = dependency.IPredecessorGuid;

            if(_SeenDependency.ContainsKey( (dependency.IPredecessorGuid, dependency.ISuccessorGuid) ))
            {
                return;
            }





            _SeenDependency.Add( (dependency.IPredecessorGuid, dependency.ISuccessorGuid), dependency );


            if(DataSource.DataSourceIDs.ContainsKey( calculatingGuid ))
            {
                GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > calculationCandidate = DataSource.DataSourceIDs[ calculatingGuid ];

                CalculateNewDateTimes2( dependency.IDependencyType, dependency.ILag, currentTaskStart, currentTaskFinish, calculationCandidate );

                NextDependencies( calculatingGuid, calculationCandidate, prozessId );
            }



        }

        /// <summary>
        /// Backward rule for a predecessor, using the negated lag. FinishToStart fixes the
        /// predecessor's end at the driving start minus lag, and StartToFinish fixes it at the
        /// driving finish minus lag; both count the duration backward. StartToStart fixes the
        /// predecessor's start at the driving start minus lag, and FinishToFinish fixes it at the
        /// driving finish minus lag; both count the duration forward.
        /// </summary>
        private void CalculateNewDateTimes2(DependencyType type, TimeSpan lag, DateTime currentTaskStart, DateTime currentTaskFinish, GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > calculationCandidate)
        {
            DateTime newStart;

            DateTime newEnd;

            switch(type)
            {
                case DependencyType.FinishToStart:
                {
                    DateTime endDate = CalculateDateWithLag( currentTaskStart, -lag );

                    newStart = timeCalculation.CalculateStartDate( endDate, calculationCandidate.IDuration, out newEnd );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
                case DependencyType.StartToStart:
                {
                    DateTime beginDate = CalculateDateWithLag( currentTaskStart, -lag );

                    newEnd = timeCalculation.CalculateEndDate( beginDate, calculationCandidate.IDuration, out newStart );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
                case DependencyType.FinishToFinish:
                {
                    DateTime beginDate = CalculateDateWithLag( currentTaskFinish, -lag );

                    newEnd = timeCalculation.CalculateEndDate( beginDate, calculationCandidate.IDuration, out newStart );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
                case DependencyType.StartToFinish:
                {
                    DateTime endDate = CalculateDateWithLag( currentTaskFinish, -lag );

                    newStart = timeCalculation.CalculateStartDate( endDate, calculationCandidate.IDuration, out newEnd );

                    calculationCandidate.IStartDate = newStart;

                    calculationCandidate.IFinishDate = newEnd;
                }
                break;
            }
        }








        /// <summary>
        /// Returns the dependencies that end at the given task, meaning the links to its
        /// predecessors.
        /// </summary>
        private List < GanttDependencyRecordBauabschnitt > GetPredecessorDependencies(Guid successorGuid)
        {
            return dependencySource.FindAll( x => x.ISuccessorGuid == successorGuid );
        }

        /// <summary>
        /// Returns the dependencies that start at the given task, meaning the links to its
        /// successors.
        /// </summary>
        private List < GanttDependencyRecordBauabschnitt > GetSuccessorDependencies(Guid predecessorGuid)
        {
            return dependencySource.FindAll( x => x.IPredecessorGuid == predecessorGuid );
        }

        /// <summary>
        /// Writes a text through the shared instance's graphic connection to the user interface.
        /// </summary>
        private static void ShowMessage(string mssg)
        {
            _Instance.GraphicConnection.GraphicToUserInterface.DrawUserText( mssg );
        }

        public void TaskMoved(Bauabschnitt_TaskMoveArg taskMoveArg)
        {
        }

        public void TaskDependencyModified()
        {
        }

        public void TaskDependencyModificationCompleted()
        {
        }






        /// <summary>
        /// Keeps the dependencies list equal to the records in dependencySource;
        /// setSourcesInternaly unregisters before it replaces the source so the old source no
        /// longer changes the list.
        /// </summary>
        private void registerDependencySourceEvents()
        {
            dependencySource.RecordAdded += DependencySource_RecordAdded;

            dependencySource.RecordRemoved += DependencySource_RecordRemoved;
        }

        private void unregisterDependencySourceEvents()
        {
            dependencySource.RecordAdded -= DependencySource_RecordAdded;

            dependencySource.RecordRemoved -= DependencySource_RecordRemoved;
        }

        private void DependencySource_RecordAdded(GanttDependencyRecordBauabschnitt obj)
        {
            dependencies.Add( obj.GetBauabschnittDependency( ) );
        }

        private void DependencySource_RecordRemoved(GanttDependencyRecordBauabschnitt obj)
        {
            // Removal relies on GetBauabschnittDependency returning an object that List.Remove
            // finds equal to a stored entry; if none matches, nothing is removed and the result is
            // discarded.
            bool _ = dependencies.Remove( obj.GetBauabschnittDependency( ) );
        }


        void registerDataSourceEvents()
        {
            dataSource.RecordAdded += DataSource_RecordAdded;

            dataSource.RecordRemoved += DataSource_RecordRemoved;
        }

        void unregisterDataSourceEvents()
        {
            dataSource.RecordAdded -= DataSource_RecordAdded;

            dataSource.RecordRemoved -= DataSource_RecordRemoved;
        }

        /// <summary>
        /// Group records carry their process group, which joins processes so that it is serialized
        /// and appears again in the next rebuild; other records only get event registration.
        /// </summary>
        private void DataSource_RecordAdded(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > obj)
        {
            if(obj is GanttDataRecordGroup)
            {
                processes.Add( ((GanttDataRecordGroup)obj).Group );
            }


            registerDataRecordEvents( obj );
        }

        void registerDataRecordEvents(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > obj)
        {
        }

        void unregisterDataRecordEvents(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > obj)
        {
            obj.IStartDateEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IStartDateEdited );

            obj.IFinishDateEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IFinishDateEdited );

            obj.IDurationEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IDurationEdited );

            obj.ITextEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_ITextEdited );

            obj.IGuidEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IGuidEdited );

            obj.IParentGuidEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IParentGuidEdited );

            obj.IBaselineStartDateEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IBaselineStartDateEdited );


            obj.IBaselineFinishDateEdited -= new Action< solsaBex.IGanttDataSourceEntryEvents >( Obj_IBaselineFinishDateEdited );
        }

        void Obj_IStartDateEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IDurationEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IFinishDateEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IBaselineFinishDateEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IBaselineStartDateEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IParentGuidEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_IGuidEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        void Obj_ITextEdited(solsaBex.IGanttDataSourceEntryEvents obj)
        {
        }

        /// <summary>
        /// Mirror of DataSource_RecordAdded: removing a group record drops its process group from
        /// processes.
        /// </summary>
        private void DataSource_RecordRemoved(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > obj)
        {
            if(obj is GanttDataRecordGroup)
            {
                bool _ = processes.Remove( ((GanttDataRecordGroup)obj).Group );
            }


            unregisterDataRecordEvents( obj );
        }








        /// <summary>
        /// Builds a new data source in three passes: part-area records, then one group record per
        /// process group, then parent links from each group to its members. Part areas with no
        /// connected objects, or with no start, no finish and no duration, get no record. Members
        /// that got no record are removed from their group, so the process-group model itself
        /// changes.
        /// </summary>
        internal GanttDataSourceBauabschnitt GetTasks(Bauabschnitt_TimeManagement timeManagement)
        {
            Bauabschnitt_MainGroup mainGroup = timeManagement.MainGroup;

            if(mainGroup == null)
            {
                throw new ArgumentNullException( A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(200123) );
            }

            // Reads the processes list of the given instance, which is the state that will be
            // serialized.
            List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > > processGroups = timeManagement.processes;
            GanttDataSourceBauabschnitt dataSource = new();


            Guid parentGuid = Guid.Empty;

            Dictionary < InterfaceReferenceGUID, GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > > SourceItemDict = new Dictionary < InterfaceReferenceGUID, GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > >( );
            foreach(Bauabschnitt_Plain mainGroupPlain in mainGroup.Plains)
            {
                foreach(Bauabschnitt_PartArea partAbschnitt in mainGroupPlain.PartAreas)
                {
                    if(partAbschnitt.ConnectedObjects.Count == 0)
                    {
                        continue;
                    }

                    if(partAbschnitt.IStartDate <= DateTime.MinValue && partAbschnitt.IFinishDate <= DateTime.MinValue && partAbschnitt.IDuration <= TimeSpan.Zero)
                    {
                        continue;
                    }


                    GanttDataRecordPartArea ganttEntry = new GanttDataRecordPartArea( partAbschnitt, parentGuid );

                    dataSource.Add( ganttEntry );

                    registerDataRecordEvents( ganttEntry );

                    // Add throws ArgumentException if the same part area appears twice across the
                    // plains.
                    SourceItemDict.Add( partAbschnitt, ganttEntry );
                }
            }

            // Groups are added to SourceItemDict before the linking pass, so a group that lists
            // another group as a process also becomes that group's parent.
            foreach(Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >   processGroup in processGroups)
            {
                GanttDataRecordGroup ganttEntry = new GanttDataRecordGroup( processGroup, Guid.Empty );

                dataSource.Add( ganttEntry );

                registerDataRecordEvents( ganttEntry );

                SourceItemDict.Add( processGroup, ganttEntry );
            }

            foreach(Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >   processGroup in processGroups)
            {
                // Members to drop are collected first and removed after the loop, because removing
                // from processGroup.Processes while enumerating it would break the enumeration.
                List < IBauabschnittRecordProcessGroupable >  processesToRemove = new List < IBauabschnittRecordProcessGroupable >();
                foreach(IBauabschnittRecordProcessGroupable prcs in processGroup.Processes)
                {
                    if(SourceItemDict.ContainsKey( prcs ))
                    {
                        if(prcs != null)
                        {
                            SourceItemDict[ prcs ].IParentGuid = SourceItemDict[ processGroup ].IGuid;

                            // Besides the child's IParentGuid, the group's summary record is told
                            // about the child through AddParentChildRelation.
                            GanttDataRecordBauabschnittBase < InterfaceReferenceGUID >.AddParentChildRelation( SourceItemDict[ processGroup ] as IGanttDataSourceSummary, SourceItemDict[ prcs ] );
                        }
                    }
                    else
                    {
                        processesToRemove.Add( prcs );
                    }
                }

                foreach(IBauabschnittRecordProcessGroupable group in processesToRemove)
                {
                    processGroup.RemoveProcess( group );
                }
            }

            return dataSource;
        }



        /// <summary>
        /// Creates one dependency record for each stored dependency; it throws if no main group is
        /// set, even though the main group itself is not read.
        /// </summary>
        internal static GanttDependencySourceBauabschnitt GetDependencies(Bauabschnitt_TimeManagement timeManagement)
        {
            if(timeManagement.MainGroup == null)
            {
                throw new ArgumentNullException( A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(200123) );
            }




            GanttDependencySourceBauabschnitt source = new();


            foreach(BauabschnittDependency dependency in timeManagement.dependencies)
            {
                source.Add( new GanttDependencyRecordBauabschnitt( dependency ) );
            }



            return source;
        }

        /// <summary>
        /// Rebuilds runtime state after deserialization and returns false, changing nothing, when
        /// no main group is set. Every known GUID is gathered, handed to each process group's
        /// RefreshAfterLoading, and then the sources are rebuilt and a restore point is taken.
        /// </summary>
        public bool RefreshAfterLoading()
        {
            bool success = false;

            if(this.MainGroup != null)
            {
                Bauabschnitt_MainGroup group = this.MainGroup;

                Bauabschnitt_TimeManagementCallback data = new();

                Dictionary < Guid , InterfaceReferenceGUID > dictLo = new Dictionary < Guid , InterfaceReferenceGUID >();

                // collectGuids uses Dictionary.Add, so a GUID shared by two objects throws
                // ArgumentException here.
                collectGuids( dictLo, this );

                data.AllGuids = dictLo;

                foreach(Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >    item in this.processes)
                {
                    item.RefreshAfterLoading( data );
                }

                setSourcesInternaly( );
                CreateRestoreState( );




                success = true;
            }
            return success;
        }

        /// <summary>
        /// Order matters: the old sources are unsubscribed first, so building and attaching the new
        /// ones does not run this class's handlers; GetTasks also reads and prunes processes before
        /// GetDependencies runs.
        /// </summary>
        void setSourcesInternaly()
        {
            unregisterDataSourceEvents( );

            unregisterDependencySourceEvents( );


            dataSource = GetTasks( this );
            dependencySource = GetDependencies( this );


            registerDataSourceEvents( );

            registerDependencySourceEvents( );
        }


        /// <summary>
        /// Fills guids with every GUID the main group reports plus the GUID of each process group.
        /// </summary>
        static void collectGuids(Dictionary < Guid , InterfaceReferenceGUID > guids, Bauabschnitt_TimeManagement timeManagement)
        {
            Bauabschnitt_MainGroup mainGroup = timeManagement.MainGroup;

            List < Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > > processGroups = timeManagement.processes;

            mainGroup.GetAllGuids( out IList < KeyValuePair < Guid, InterfaceReferenceGUID > > returnList );

            foreach(KeyValuePair < Guid , InterfaceReferenceGUID >  keyValuePair in returnList)
            {
                guids.Add( keyValuePair.Key, keyValuePair.Value );
            }

            foreach(Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >    processGroup in processGroups)
            {
                guids.Add( processGroup.GetID( ).GetGUID( ), processGroup );
            }
        }

        /// <summary>
        /// The object, the two lists and, from version 2, the work time configuration are added in
        /// a fixed order; reading and writing must use the same order for a given
        /// SerializationVersion. Version 1 data has no work time configuration.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion( 1 );
            if(cb.SerializationVersion == 2)
            {
                _ = cb.IsWriteMode(  );

                var temp1                   = cb.AddObject( this.currentMainGroupLink );

                cb.AddGenericObjectList( dependencies );

                cb.AddGenericObjectList( processes );

                cb.AddObjectNullable( workTimeConfiguration );
                _ = cb.IsReadMode(  );

            }
            else if(cb.SerializationVersion == 1)
            {
                _ = cb.IsWriteMode(  );

                var temp1                   = cb.AddObject( this.currentMainGroupLink );

                cb.AddGenericObjectList( dependencies );

                cb.AddGenericObjectList( processes );

                _ = cb.IsReadMode(  );
            }
        }




        /// <summary>
        /// Groups the records at indexes 1 and 2, which must be part-area records; otherwise the as
        /// cast yields null and the PartArea access throws. The new group record has no parent, and
        /// adding it fires DataSource_RecordAdded.
        /// </summary>
        public void AddGroup()
        {
            GanttDataRecordPartArea t1 = DataSource[ 1 ] as GanttDataRecordPartArea;

            GanttDataRecordPartArea t2 = DataSource[ 2 ] as GanttDataRecordPartArea;

            GanttDataRecordGroup newGroup = new( new( new List < IBauabschnittRecordProcessGroupable >( ) { t1.PartArea, t2.PartArea } ), Guid.Empty );

            t1.IParentGuid = newGroup.IGuid;

            t2.IParentGuid = newGroup.IGuid;

            DataSource.Add( newGroup );
        }

        /// <summary>
        /// Replaces a group record with a new top-level group made of newRecords under the old
        /// name; the remove and add events move the process groups in processes. Records that are
        /// not groups are ignored.
        /// </summary>
        public void EditGroup(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > group, IEnumerable < GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > > newRecords)
        {
            if(group is GanttDataRecordGroup)
            {
                string name = group.IText;

                DataSource.Remove( group );

                AddGroup( newRecords, name, false );
            }
        }

        /// <summary>
        /// Creates a group from the records whose DataProvider is groupable and reparents those
        /// records to it. With newGroupInParent, the new group takes the parent of the first record
        /// that has one; for example, parents Empty, G1, G2 give G1. If no record qualifies, no
        /// group is added.
        /// </summary>
        public void AddGroup(IEnumerable < GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > > records, string groupName = "", bool newGroupInParent = false)
        {
            // This local list shadows the processes field; the new group reaches the field only
            // through DataSource_RecordAdded when its record is added.
            List < IBauabschnittRecordProcessGroupable >  processes = [];
            Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > bauabschnitt = new( processes )
            {
                IText = groupName
            };

            Guid parentGuid = Guid.Empty;

            if(newGroupInParent)
            {
                List < GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > > dataset = (from x in records where x.IParentGuid != Guid.Empty select x).ToList( );
                parentGuid = dataset.Count > 0 ? dataset[ 0 ].IParentGuid : parentGuid;
            }

            var newGroup = new GanttDataRecordGroup( bauabschnitt, parentGuid );

            foreach(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID >    record in records)
            {
                if(record.DataProvider is IBauabschnittRecordProcessGroupable)
                {
                    processes.Add( (IBauabschnittRecordProcessGroupable)record.DataProvider );

                    record.IParentGuid = newGroup.IGuid;
                }
            }
            if(processes.Count>0)
            {
                newGroup.SetGroupData();
                DataSource.Add( newGroup );
            }
        }

        /// <summary>
        /// Dissolves a group record. Its members move into the enclosing group when the parent is a
        /// group; otherwise they move to the top level. Passing a non-group record throws
        /// InvalidOperationException.
        /// </summary>
        public void RemoveGroup(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > group)
        {
            if(group.IsGroup)
            {
                Dictionary < Guid , GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > >? items = DataSource.DataSourceIDs;

                Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >    toRemove = ((GanttDataRecordGroup)group).Group;
                Guid newParent = Guid.Empty;

                Guid toRemoveParentGuid = group.IParentGuid;
                if(group.IParentGuid != Guid.Empty)
                {
                    // The parent GUID must be a key of DataSourceIDs; otherwise this lookup throws
                    // KeyNotFoundException.
                    GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > parent = items[ group.IParentGuid ];
                    if(parent.IsGroup)
                    {
                        Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >    gleParent = ((GanttDataRecordGroup)parent).Group;
                        // The dissolved group is taken out of the parent's process list before its
                        // members are added there, so the parent does not contain the group and
                        // its members at once.
                        gleParent.RemoveProcess( (IBauabschnittRecordProcessGroupable)group.DataProvider );

                        newParent = group.IParentGuid;

                        foreach(IBauabschnittRecordProcessGroupable controll in (toRemove).Processes)
                        {
                            gleParent.AddProcess( controll );
                        }
                    }
                }
                // Every member GUID must have a record in the data source; each member gets the
                // enclosing group's GUID, or Guid.Empty when there was no parent group.
                foreach(Guid id in toRemove.ProcessIds)
                {
                    DataSource.DataSourceIDs[ id ].IParentGuid = newParent;

                }

                // Removing the record fires DataSource_RecordRemoved, which drops the dissolved
                // group from processes.
                DataSource.Remove( group );
            }
            else
            {
                throw new InvalidOperationException();
            }

        }

        /// <summary>
        /// Detaches one record from its group: it clears the record's parent and removes its
        /// provider from the parent group's process list. The former parent GUID must be a key of
        /// DataSourceIDs, or the lookup throws KeyNotFoundException.
        /// </summary>
        public void RemoveFromGroup(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > groupElement)
        {
            if(groupElement == null)
            {
                throw new ArgumentNullException( A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(200138) );
            }

            Guid parentGuid = groupElement.IParentGuid;

            groupElement.IParentGuid = Guid.Empty;

            GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > parent = DataSource.DataSourceIDs[ parentGuid ];
            if(parent.IsGroup)
            {
                ( (GanttDataRecordGroup)parent).Group.RemoveProcess( (IBauabschnittRecordProcessGroupable)groupElement.DataProvider );
            }
        }

        /// <summary>
        /// Replaces a group record with a new one built from the existing group and the groupable
        /// providers of newGroupElements; other elements are skipped, and records that are not
        /// groups are ignored. The new record keeps the old parent GUID, and an enclosing group
        /// swaps the old process group for the new one.
        /// </summary>
        public void AddToGroup(GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > group, IList < GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > > newGroupElements)
        {
            if(group is GanttDataRecordGroup)
            {
                Dictionary < Guid , GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > >? items = DataSource.DataSourceIDs;
                IEnumerable < IBauabschnittRecordProcessGroupable >   newParts = from x in newGroupElements where x.DataProvider is IBauabschnittRecordProcessGroupable select (IBauabschnittRecordProcessGroupable)x.DataProvider;
                var test = new Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable >( ((GanttDataRecordGroup)group).Group, newParts.ToList( ) );
                var newEnty = new GanttDataRecordGroup( test, ((GanttDataRecordGroup)group).IParentGuid );

                Guid toRemoveParentGuid = group.IParentGuid;
                if(group.IParentGuid != Guid.Empty)
                {
                    GanttDataRecordBauabschnittBase < InterfaceReferenceGUID > parent = items[ group.IParentGuid ];
                    if(parent.IsGroup)
                    {
                        Bauabschnitt_ProcessGroup< IBauabschnittRecordProcessGroupable > ParentGroup = ((GanttDataRecordGroup)parent).Group;
                        ParentGroup.RemoveProcess( (IBauabschnittRecordProcessGroupable)((GanttDataRecordGroup)group).DataProvider );
                        ParentGroup.AddProcess( test );
                    }
                }




                // Every process of the combined group, old members and new ones alike, is
                // reparented to the new record.
                foreach(Guid id in test.ProcessIds)
                {
                    DataSource.DataSourceIDs[ id ].IParentGuid = newEnty.IGuid;
                }

                newEnty.SetGroupData();
                // The old record is removed before the new one is added, so processes first loses
                // the old group and then gains the new one through the record events.
                DataSource.Remove( (GanttDataRecordGroup)group );
                DataSource.Add( newEnty );

            }
        }




        /// <summary>
        /// Takes shallow copies of both lists; later adds and removes on the live lists do not
        /// reach the snapshot, but changes made inside the shared objects do.
        /// </summary>
        internal void CreateRestoreState()
        {
            _restoreDependencies = dependencies.ToList( );
            _restoreProcesses = processes.ToList( );
        }

        internal void RestoreState()
        {
            // The snapshot lists themselves become the live lists, and the Gantt sources are then
            // rebuilt from them.
            this.dependencies = _restoreDependencies;
            this.processes = _restoreProcesses;

            setSourcesInternaly( );
        }

        /// <summary>
        /// Saves the records of both sources, ignoring the results, and then makes the current
        /// lists the state that Cancel returns to.
        /// </summary>
        public void Save()
        {
            bool save1 = DataSource.SaveRecords();

            bool save2 = DependencySource.SaveRecords();

            CreateRestoreState();
        }

        public void Cancel()
        {
            RestoreState();
        }

        /// <summary>
        /// Rebuilds both sources from the stored lists and fills in missing dates; unlike
        /// RefreshAfterLoading, it needs a main group and takes no restore point.
        /// </summary>
        public void LoadSources()
        {
            setSourcesInternaly();

            ValidateDataSourceDates();
        }
        /// <summary>
        /// Completes partial dates: a record with start and finish but zero duration gets its work
        /// duration. A record with a start and a duration but no finish gets its finish from the
        /// calendar. A record with only a finish, or only a start, is left unchanged.
        /// </summary>
        public void ValidateDataSourceDates()
        {
            foreach(var item in this.DataSource)
            {
                // The duration is derived first, so a record with both dates keeps its finish, and
                // the finish branch below only sees records that had no finish.
                if(item.IStartDate != DateTime.MinValue && item.IFinishDate != DateTime.MinValue && item.IDuration == TimeSpan.Zero)
                {
                    item.IDuration = this.timeCalculation.CalculateWorkDuration(item.IStartDate, item.IFinishDate);
                }

                if(item.IStartDate != DateTime.MinValue)
                {
                    if(item.IFinishDate == DateTime.MinValue)
                    {
                        if(item.IDuration != TimeSpan.Zero)
                        {
                            item.IFinishDate =  this.timeCalculation.CalculateEndDate(item.IStartDate, item.IDuration, out _);
                        }
                    }
                }
            }
        }
    }
}
