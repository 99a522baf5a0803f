/*
 * Sends one message repeatedly on a background thread. Run records the message type and net id and
 * starts at most one thread, and Heartbeat writes and sends that message every
 * client_heartbeat_rate milliseconds until heartbeat_lifetime seconds have run out or Stop clears
 * the flag. Stop and the loop share thread_start_flag and thread, and the loop ends once the
 * thread field no longer refers to itself, so a later Run can start a fresh thread while an old
 * one finishes its last sleep.
 */
using System.Threading;  
public class HeartbeatThread :Singleton<HeartbeatThread>
{   
    public HeartbeatThread(){}
    
    static int threadStackSize = 1024*128;
    
    public static int heartbeat_lifetime = 1800;
    private int client_heartbeat_rate = 8000;

    Thread thread;
    bool thread_start_flag = false;
    uint msg_type = 0u;
    uint net_id = 0u;

    public void Run(uint msgType,uint netID,int threadLifeTime)
    {
       if (threadLifeTime>0) 
       {
           // Zero or negative values keep the current static lifetime, which every later run also
           // uses.
           heartbeat_lifetime = threadLifeTime;
       }

        Run(msgType,netID);
    }


    public void Run(uint msgType,uint netID)
    {
        if (!thread_start_flag)
        {
            QLog.Log("[keypath] HeartbeatThread run msg_type:{0}, net_id:{1}, life_time:{2}",msgType,netID,heartbeat_lifetime);
            msg_type = msgType;
            net_id   = netID;
            thread = new Thread(new ThreadStart(Heartbeat),threadStackSize);
            thread.IsBackground = true;
            thread_start_flag = true;
            thread.Start();
        }
        else
        {
            QLog.Log("[keypath] Warning : Another HeartbeatThread is running, can't open new thread");
        }
        
    }

     
    void Heartbeat()
    {   
        if (heartbeat_lifetime <= 0) 
        {
            heartbeat_lifetime = 30 * 60;
        }
        // For example, 1800 s gives 1,800,000 ms, which is 225 sends at 8000 ms apart.
        int timeout = heartbeat_lifetime * 1000; 

        Thread self = Thread.CurrentThread;
        while( thread_start_flag && thread == self )
        {
            Protocal.WriteBegin(msg_type); 
            Protocal.Send(net_id);

            Thread.Sleep(client_heartbeat_rate);
            timeout -= client_heartbeat_rate;

            if (timeout <= 0)
            {
                // Stopping only when no newer Run has replaced this thread keeps an expiring old
                // loop from ending the new heartbeat.
                if (thread == self)
                {
                    Stop();
                }
                break;
            }
        }
    }

    public void Stop()
    {
        if (thread_start_flag)
        {   
            thread_start_flag = false;

            net_id = 0u;
            msg_type = 0u;

            if (thread != null)
            {                
                thread = null;
            }

            QLog.Log("[keypath] HeartbeatThread stop success"); 
        }
    }

    public bool GetHBThreadState() 
    {
        return this.thread_start_flag;
    }
}
