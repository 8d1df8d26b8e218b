/*
 * Checks, with one claimed control and one provider per test, that each of the five notifications
 * reaches only its own handler, that values a handler writes to ref parameters return to the
 * caller, and how adding, removing and disposing subscriptions behave. The SO methods raise the
 * notifications from the control side, and each handler appends a line to a list that the
 * assertions compare in order.
 */
namespace RenroDex.Tests {
    using System;
    using System.Collections.Generic;
    using Xunit;
    
    
    /// <summary>
    /// The five notifications and the rules of the provider that carries them.
    /// </summary>
    public class EventProviderTests : IDisposable {
        
        private readonly RDMOPOS scanner;
        
        /// <summary>
        /// The provider bound to scanner; each test subscribes through it, and Dispose tears it
        /// down.
        /// </summary>
        private readonly _IRDMOPOSEvents_Event events;
        
        /// <summary>
        /// Each handler appends one line here, so the order of entries shows the order of delivery.
        /// </summary>
        private readonly List<string> heard = new List<string>();
        
        public EventProviderTests() {
            scanner = ScannerTests.Claimed();
            events = ScannerTests.Events(scanner);
        }
        
        /// <summary>
        /// Under Mono a provider left to its finalizer may find the connection point's wrapper
        /// finalized already, and a call on that aborts the process: each test disposes its own.
        /// </summary>
        public void Dispose() {
            ((IDisposable)events).Dispose();
        }
        
        private void Data(int status) {
            heard.Add("data " + status);
        }
        
        private void Status(int data) {
            heard.Add("status " + data);
        }
        
        /// <summary>
        /// Every handler tags its line with its own kind, so a notification reaching the wrong
        /// handler, or two handlers, would change the list.
        /// </summary>
        [Fact]
        public void EachNotificationReachesOnlyItsHandler() {
            events.DataEvent += Data;
            events.DirectIOEvent += (int eventNumber, ref int pData, ref string pString) => heard.Add("directio " + eventNumber + " " + pData + " " + pString);
            events.ErrorEvent += (int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse) => {
                heard.Add("error " + resultCode + " " + resultCodeExtended + " " + errorLocus + " " + pErrorResponse);
                pErrorResponse = 12;
            };
            events.OutputCompleteEvent += outputId => heard.Add("output " + outputId);
            events.StatusUpdateEvent += Status;
            
            scanner.SOData(1);
            int data = 2;
            string text = "two";
            scanner.SODirectIO(2, ref data, ref text);
            int response = 11;
            // The handler sees 11 going in and writes 12, which the caller then finds in response.
            scanner.SOError(111, 3, 2, ref response);
            scanner.SOOutputComplete(4);
            scanner.SOStatusUpdate(5);
            
            Assert.Equal(new[] { "data 1", "directio 2 2 two", "error 111 3 2 11", "output 4", "status 5" }, heard);
            Assert.Equal(12, response);
        }
        
        [Fact]
        public void DirectIOReachesTheHandlerAndItsChangesComeBack() {
            events.DirectIOEvent += (int eventNumber, ref int pData, ref string pString) => {
                heard.Add(eventNumber + ":" + pData + ":" + pString);
                pData = 2;
                pString = "out";
            };
            int data = 1;
            string text = "in";
            // The handler sees 5, 1 and in, and its writes of 2 and out come back through data and
            // text.
            Assert.Equal(0, scanner.DirectIO(5, ref data, ref text));
            Assert.Equal(new[] { "5:1:in" }, heard);
            Assert.Equal(2, data);
            Assert.Equal("out", text);
        }
        
        [Fact]
        public void DisposeEndsEverySubscription() {
            events.DataEvent += Data;
            events.StatusUpdateEvent += Status;
            ((IDisposable)events).Dispose();
            // After Dispose neither handler hears these, though neither was removed.
            scanner.SOData(1);
            scanner.SOStatusUpdate(2);
            Assert.Empty(heard);
        }
        
        [Fact]
        public void RemovingWhatWasNeverAddedChangesNothing() {
            // Removing Data before it is added, removing a delegate over Status from DataEvent,
            // and removing Status from an event it never joined all leave the one added Data in
            // place.
            events.DataEvent -= Data;
            events.DataEvent += Data;
            events.DataEvent -= new _IRDMOPOSEvents_DataEventEventHandler(Status);
            events.StatusUpdateEvent -= Status;
            scanner.SOData(1);
            Assert.Equal(new[] { "data 1" }, heard);
        }
        
        [Fact]
        public void EachAddNeedsItsRemoveAndTheLastRemoveReconnects() {
            events.StatusUpdateEvent += Status;
            events.DataEvent += Data;
            events.DataEvent += Data;
            events.DataEvent -= Data;
            // Two adds of Data and one remove leave one subscription, so data 1 is heard once.
            scanner.SOData(1);
            events.StatusUpdateEvent -= Status;
            scanner.SOStatusUpdate(2);
            // Removing Status stops status 2 but not data 3.
            scanner.SOData(3);
            events.DataEvent -= Data;
            // With Data's last subscription gone, data 4 reaches no handler; adding it again
            // delivers data 5.
            scanner.SOData(4);
            events.DataEvent += Data;
            scanner.SOData(5);
            Assert.Equal(new[] { "data 1", "data 3", "data 5" }, heard);
        }
    }
}
